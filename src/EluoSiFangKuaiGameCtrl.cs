/*
 * Runs a falling-block game on a grid of Transform cells. Start sizes the map and measures the
 * cell size s_gap from two marker children. StartGame resets state and spawns the first shape, and
 * each spawned shape gets an EluoSiFangKuaiGameCtrlItem component that is handed this controller.
 * Both move tests (CheckPos) and landing (SaveCellData) convert cell world positions into grid
 * columns and rows by offsetting from MinPosX/MinPosY and dividing by s_gap. A landing leads to
 * full-row detection, a fade-out, a drop of the rows above, then a top-row check that either ends
 * the game or spawns the next shape, with Lua callbacks invoked along the way.
 */
using UnityEngine;
using System.Collections.Generic;
using LuaInterface;
using DG.Tweening;
using UnityEngine.UI;


public class EluoSiFangKuaiGameCtrl : MonoBehaviour
{   
    

    public  int MaxX = 10; // 地图的宽度（数量）
    public int MaxY = 20; // 地图的高度（数量）

    public Transform MaxPosX;
    public Transform MinPosX;

    public Transform MaxPosY;
    public Transform MinPosY;

    public List<GameObject> objsList = new List<GameObject>();
    public int level = 1;// 初始等级
    public float speed = 1;// 初始速度
    /// <summary>
    /// Indexed [column, row], with row 0 at the bottom; it holds the Transform of each settled
    /// cell, or null where the cell is empty.
    /// </summary>
    public Transform[,] map; // 游戏区域地图

    public GameObject curShape; // 当前正在移动的形状
    public GameObject nextShape; // 下一个形状

    public  EluoSiFangKuaiGameCtrlItem EluoSiFangKuaiGameCtrlItemCs;

    public Transform shapePool; // 形状池
    public float s_gap;
    public int AddLevel = 10;

    public Transform preview; // 预览区域

    public bool isGameOver = false;
    public bool isPause = false;
    public int xiaochuCount = 0;

    public int MaxLevel = 10;

    public float ReduceGap = 0.0001f;


    public LuaFunction startFun;
    public LuaFunction overFun;
    public LuaFunction xiaoChuFun;
    public LuaFunction xiaLuoLuaFun;


    void Start()
    {
        // 初始化地图
        this.map = new Transform[MaxX, MaxY];
        this.preview = this.transform.Find("lk_privew");


        var pointPos1 = this.transform.Find("lk_gamenodePointParent/bg_elsfk/bg_elsfk_1").GetChild(0);
        var pointPos2 = this.transform.Find("lk_gamenodePointParent/bg_elsfk/bg_elsfk_1").GetChild(1);

        // The horizontal distance between the first two marker children is used as one grid step,
        // for both moves and the position-to-cell conversion.
        this.s_gap = Mathf.Abs(pointPos1.position.x- pointPos2.position.x);

        this.s_gap = this.s_gap - this.ReduceGap;

        this.shapePool = this.transform.Find("lk_gamenodePointParent/bg_elsfk/bg_elsfk_1/bg_elsfk_2/lk_gamemovePool");
    }

    public void SetInitFunction(LuaFunction startFun, LuaFunction overFun, LuaFunction xiaoChuFun, LuaFunction xiaLuoLuaFun)
    { 
       this.startFun = startFun;
        this.overFun = overFun;
        this.xiaoChuFun = xiaoChuFun;
        this.xiaLuoLuaFun = xiaLuoLuaFun;
    }


    public void StartGame()
    {
        this.level = 1;
        this.isGameOver = false;
        this.isPause = false;
        this.xiaochuCount = 0;
        // The flags are reset before RestartGameClear, so SpawnNextTetromino, which returns early
        // once isGameOver is set, can spawn again.
        this.RestartGameClear();
    }

    public void SetPause(bool isPause)
    {
        this.isPause = isPause;
    }

    public void GameOver()
    {
        this.isGameOver = true;
        // Pause is set together with game over, so any later check of isPause also sees the
        // stopped game.
        this.isPause = true;
        Debug.LogError("游戏结束了");
        if (this.overFun != null)
        {
            this.overFun.Call(this);
        }
    }

    public void RestartGameClear()
    {
        if (this.startFun != null)
        {
            // The Lua start callback runs before the old shapes and grid are cleared.
            this.startFun.Call(this);
        }
        

        // 清空移动池子里和预览栏中的方块
        for (int i = this.shapePool.childCount - 1; i >= 0; i--)
        {
            Destroy(this.shapePool.GetChild(i).gameObject);
        }

        for (int i = this.preview.childCount - 1; i >= 0; i--)
        {
            Destroy(this.preview.GetChild(i).gameObject);
        }

        // 刚开始的时候销毁他，记得销毁
        if (this.curShape != null) Destroy(this.curShape);

        if (this.nextShape != null) Destroy(this.nextShape);

        this.nextShape = null;
        this.curShape = null;

        for (int i = 0; i < this.map.GetLength(0); i++)
        {
            for (int j = 0; j < this.map.GetLength(1); j++)
            {
                // Nulling the entries only forgets the settled cells; their GameObjects are
                // destroyed by the loop over shapePool above.
                this.map[i, j] = null;
            }
        }
        this.level = 1;
        this.xiaochuCount = 0;

        SpawnNextTetromino();
    }

    //重新生成一个方块
    public void SpawnNextTetromino()
    {
        if (this.isGameOver)
        {
            return;
        }
        int index = 0;
        //这个用来表示当前控制的方块哪一个
        if (this.nextShape == null)
        {
            // No preview shape exists on the first spawn after a restart, so the current shape is
            // created straight from a random prefab.
            index = Random.Range(0, this.objsList.Count);
            var obj = this.objsList[index];
            this.curShape = GameObject.Instantiate(obj);
        }
        else
        {
            this.curShape = this.nextShape;
        }
        this.EluoSiFangKuaiGameCtrlItemCs = this.curShape.AddComponent<EluoSiFangKuaiGameCtrlItem>();
        // Each level lowers the value passed by 0.1; for example, speed 1 at level 3 passes 0.7.
        this.EluoSiFangKuaiGameCtrlItemCs.InitData(this.speed - this.level / 10f, this.s_gap, this);

        //这里的是下一个方块
        index = Random.Range(0, this.objsList.Count);
        var objNext = this.objsList[index];
        this.nextShape = Object.Instantiate(objNext);
        this.nextShape.transform.SetParent(this.preview);
       

        // The new preview shape has its local transform reset, so it sits at the preview's origin
        // with no rotation and unit scale.
        this.nextShape.transform.localPosition = Vector3.zero;
        this.nextShape.transform.localScale = Vector3.one;
        this.nextShape.transform.localEulerAngles = Vector3.zero;
    }



    /// <summary>
    /// 点击按键进行方向的设置，上面表示旋转，方向下面表示直接运动到底部，左右表示沿着方向进行运动。
    /// </summary>
    /// <param name="dir"></param>
    public void SetDirction(string dir)
    {
        if (this.EluoSiFangKuaiGameCtrlItemCs != null)
        {
            switch (dir)
            {
                case "up":
                    // "up" requests a 90-degree rotation with no offset, "left" and "right"
                    // request a shift of one grid step, and "down" calls SetSpeed; any other
                    // string does nothing.
                    this.EluoSiFangKuaiGameCtrlItemCs.SetPosAndRotate(Vector3.zero, 90);
                    break;
                case "down":
                    this.EluoSiFangKuaiGameCtrlItemCs.SetSpeed();
                    break;
                case "right":
                    this.EluoSiFangKuaiGameCtrlItemCs.SetPosAndRotate(new Vector3(this.s_gap, 0, 0), 0);
                    break;
                case "left":
                    this.EluoSiFangKuaiGameCtrlItemCs.SetPosAndRotate(new Vector3(-(this.s_gap), 0, 0), 0);
                    break;
                default:
                    break;
            }
        }
    }


    //检查这个点位的位置是否合法
    public bool CheckPos(Transform shape, Vector3 intPos)
    {
        foreach (Transform child in shape)
        { // 遍历所有小方块
            // Children named "pivot" are skipped in the check and in SaveCellData, so only real
            // cells are tested and stored.
            if (child.name == "pivot")
            {
                continue; // 跳过枢轴点
            }
            // 计算小方块的位置
            Vector3 v = child.position;
            // 判断情况1：小方块碰到左右边框
            if (v.x < this.MinPosX.position.x || v.x > this.MaxPosX.position.x || v.y < this.MinPosY.position.y)
            {
                return false;
            }

            // Truncating toward zero gives the cell index; for example, with s_gap 0.5 an offset
            // of 1.2 gives column 2.
            int col = (int)((v.x - this.MinPosX.position.x) / this.s_gap);
            int row = (int)((v.y - this.MinPosY.position.y) / this.s_gap);

            // 判断情况2：小方块碰到已经下坠落的方块
            if (row < this.map.GetLength(1) && this.map[col, row] != null)
            {
                Debug.LogError("位置不合法4：" + col + "   " + row);
                return false;
            }
        }
        return true;
    }


    //保存方块数据
    public void SaveCellData(Transform shape)
    {
        foreach (Transform child in shape)
        { // 遍历方块中每一个小方块
            if (child.name == "pivot")
            {
                continue; // 跳过中心点
            }
            // 计算当前小方块在地图中的网格坐标
            Vector3 v = child.position;
            int col = (int)((v.x - this.MinPosX.position.x) / this.s_gap);
            int row = (int)((v.y - this.MinPosY.position.y) / this.s_gap);
            // 保存到地图中
            if (row < this.map.GetLength(1))
            {
                this.map[col, row] = child;
            }
            else {
                // A cell stored above the grid ends the game; any cells of this shape already
                // written stay in the map, and the row check is skipped.
                this.GameOver();
                return;
            }
        }
        // 检查消除
        this.CheckXiaoChu();
    }


    //检查消除
    public void CheckXiaoChu()
    {
        // Rows are scanned from the bottom up, so the list is in ascending order, and
        // AfterXiChuMove relies on its first entry being the lowest cleared row.
        List<int> rowIndexList = new List<int>();
        // 检查每行
        for (int j = 0; j < this.map.GetLength(1); j++)
        {
            bool isHasRow = true;
            // 每一列
            for (int i = 0; i < this.map.GetLength(0); i++)
            {
                if (this.map[i, j] == null)
                {
                    isHasRow = false;
                    break;
                }
            }
            // 该行能被消除
            if (isHasRow)
            {
                rowIndexList.Add(j);
            }
        }

            

        if (rowIndexList.Count > 0)
        {
            this.XiaoChuHandler(rowIndexList);
            // The count grows by MaxX per cleared row, and the level can rise by at most one per
            // clear; for example, with MaxX 10 and AddLevel 10, one row at level 1 gives 10 >= 10,
            // so the level becomes 2.
            this.xiaochuCount += (rowIndexList.Count * this.MaxX);
            if (this.xiaochuCount >= this.level * this.AddLevel && this.level < this.MaxLevel)
            {
                this.level++;
            }

            if (this.xiaoChuFun != null )
            {
                this.xiaoChuFun.Call(this, this.xiaochuCount);
            }
        }

      
        else {
            // When rows were cleared, the next spawn waits for AfterXiChuMove, which runs after
            // the fade ends.
            this.CheckisGameOver();
        }
    }


    /// <summary>
    /// 开始消除
    /// </summary>
    /// <param name="rowIndexList"></param>
    public void XiaoChuHandler(List<int> rowIndexList)
    {
        //保证消除的方块只有一次的移动
        bool isMove  = true;

        for (int i = 0; i < rowIndexList.Count; i++)
        {
            for (int j = 0; j < this.map.GetLength(0); j++)
            {
                // 增加一个消除的动作，闪烁进行消失
                if (this.map[j, rowIndexList[i]] != null)
                {
                    Transform t = this.map[j, rowIndexList[i]];
                    // The map entry is cleared at once, while the cell object stays visible until
                    // its fade ends; 0.2 seconds looped 4 times.
                    this.map[j, rowIndexList[i]] = null;
                    t.GetComponent<Image>().DOFade(0, 0.2f).SetLoops(4).SetEase(Ease.Linear).OnComplete(() => {
                        Destroy(t.gameObject);

                        if (isMove)
                        {
                            isMove = false;
                            AfterXiChuMove(rowIndexList);
                        }
                        
                    });
                }

            }
        }
    }


    /// <summary>
    /// 消除后掉落
    /// </summary>
    /// <param name="rowIndexList"></param>
    public void AfterXiChuMove(List<int> rowIndexList)
    {
        // 被消除行以上的方块按下方消除的行数下坠
        // 修改地图，并且挨个下降

        for (int row = rowIndexList[0]; row < this.map.GetLength(1); row++) {

            // The loop runs upward from the lowest cleared row, so each destination cell has
            // already been emptied before a cell moves into it; for example, with rows 2 and 5
            // cleared, a cell at row 7 drops to row 5 and a cell at row 4 drops to row 3.
            for (int j = 0; j < this.map.GetLength(0); j++)
            {
                if (this.map[j, row] != null)
                {
                    // The map entry and the world position are moved by the same number of rows,
                    // which keeps the grid and the scene in step.
                    int downRow = this.GetDropRowCount(rowIndexList, row);
                    this.map[j, row - downRow] = this.map[j, row];
                    this.map[j, row] = null;
                    this.map[j, row - downRow].position -= new Vector3(0, downRow * this.s_gap, 0);
                }
            }
        }

        this.CheckisGameOver();
    }


    //我们需要根据全部的消除列数量来计算
    private int GetDropRowCount(List<int> rowIndexList,int curRow)
    {

        // Counts only the cleared rows strictly below curRow; that count is how far a cell in
        // curRow falls.
        int value = 0;

        for (int i = 0; i < rowIndexList.Count; i++)
        {
            if (curRow > rowIndexList[i])
            {
                value = value + 1;
            }
        }
        return value;

    }
    public void CheckisGameOver()
    {
        // 最上面一行有方块则游戏结束
        for (int j = 0; j < this.map.GetLength(0); j++)
        {
            // Any settled cell in the top row ends the game.
            if (this.map[j, this.map.GetLength(1) - 1] != null)
            {
                this.GameOver();
                break;
            }
        }
        if (!this.isGameOver)
        {
            this.SpawnNextTetromino();
        }
    }

    // Update is called once per frame
    void Update()
    {
      
    }
}
