using UnityEngine;

/// <summary>
/// The falling piece: added to each new shape by EluoSiFangKuaiGameCtrl.SpawnNextTetromino, it steps
/// the shape down a row every speed seconds, moves and turns it on the keys, and hands it to the
/// controller when it lands.
/// </summary>
public class EluoSiFangKuaiGameCtrlItem : MonoBehaviour
{
    public float speed; // 下落一格的间隔（秒）
    public float sgap; // 格子间距
    public float curTime;

    public EluoSiFangKuaiGameCtrl EluoSiFangKuaiGameCtrlCs;

    public Transform pivot; // 旋转中心
    public Transform parent; // 形状池

    public bool isStopDown = false;
    public bool judgepos;

    /// <summary>
    /// Keeps the step time, the cell spacing and the controller, and seats the shape at the spawn
    /// point, the origin of the controller's shape pool.
    /// </summary>
    public void InitData(float speed, float sgap, EluoSiFangKuaiGameCtrl EluoSiFangKuaiGameCtrlCs)
    {
        this.speed = speed;
        this.sgap = sgap;
        this.EluoSiFangKuaiGameCtrlCs = EluoSiFangKuaiGameCtrlCs;
        this.parent = EluoSiFangKuaiGameCtrlCs.shapePool;
        this.pivot = this.transform.Find("pivot");

        this.transform.SetParent(this.parent);
        this.transform.localPosition = Vector3.zero;
        this.transform.localScale = Vector3.one;
        this.transform.localEulerAngles = Vector3.zero;
    }

    /// <summary>
    /// The "down" key: with no wait between steps, the piece drops a row every frame until it lands.
    /// </summary>
    public void SetSpeed()
    {
        this.speed = 0;
    }

    /// <summary>
    /// Moves the shape by pos and turns it by angle degrees around the pivot; a position that
    /// CheckPos refuses is undone.
    /// </summary>
    public void SetPosAndRotate(Vector3 pos, float angle)
    {
        if (this.isStopDown || this.EluoSiFangKuaiGameCtrlCs.isPause)
        {
            return;
        }
        this.transform.position += pos;
        this.transform.RotateAround(this.pivot.position, Vector3.forward, angle);

        this.judgepos = this.EluoSiFangKuaiGameCtrlCs.CheckPos(this.transform, this.transform.position);
        if (!this.judgepos)
        {
            this.transform.RotateAround(this.pivot.position, Vector3.forward, -angle);
            this.transform.position -= pos;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (this.isStopDown || this.EluoSiFangKuaiGameCtrlCs.isPause)
        {
            return;
        }
        this.curTime += Time.deltaTime;
        if (this.curTime >= this.speed)
        {
            this.curTime = 0;
            this.SetPosAndRotate(new Vector3(0, -this.sgap, 0), 0);
            // 不能再下落就是落地了
            if (!this.judgepos)
            {
                this.isStopDown = true;
                if (this.EluoSiFangKuaiGameCtrlCs.xiaLuoLuaFun != null)
                {
                    this.EluoSiFangKuaiGameCtrlCs.xiaLuoLuaFun.Call(this.EluoSiFangKuaiGameCtrlCs);
                }
                this.EluoSiFangKuaiGameCtrlCs.SaveCellData(this.transform);
            }
        }
    }
}
