using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the scene that EluoSiFangKuaiGameCtrl looks up, as plain GameObjects with no art: the board
/// has its lower left cell at the origin, and a cell is 1 unit.
/// </summary>
public static class Scene
{
    // The seven shapes, I, O, T, S, Z, J and L: the pivot, then the four cells, as x, y pairs in cells
    // from the shape's origin, the spawn point. A pivot at a cell centre or a cell corner keeps the
    // turned cells on cell centres.
    static readonly float[][] Shapes =
    {
        new float[] { 0.5f, -0.5f, -1, 0, 0, 0, 1, 0, 2, 0 },
        new float[] { 0.5f, -0.5f, 0, 0, 1, 0, 0, -1, 1, -1 },
        new float[] { 0, 0, -1, 0, 0, 0, 1, 0, 0, -1 },
        new float[] { 0, 0, 0, 0, 1, 0, -1, -1, 0, -1 },
        new float[] { 0, 0, -1, 0, 0, 0, 0, -1, 1, -1 },
        new float[] { 0, 0, -1, 0, 0, 0, 1, 0, 1, -1 },
        new float[] { 0, 0, -1, 0, 0, 0, 1, 0, -1, -1 },
    };

    /// <summary>
    /// Builds the scene and returns its controller, which starts on the first frame.
    /// </summary>
    public static EluoSiFangKuaiGameCtrl Build()
    {
        GameObject root = new GameObject("EluoSiFangKuai");
        EluoSiFangKuaiGameCtrl ctrl = root.AddComponent<EluoSiFangKuaiGameCtrl>();
        Node(root.transform, "lk_privew", ctrl.MaxX + 3, ctrl.MaxY - 3);
        Transform board = Node(Node(Node(root.transform, "lk_gamenodePointParent", 0, 0), "bg_elsfk", 0, 0), "bg_elsfk_1", 0, 0);
        // Start measures the cell spacing from the first two children.
        Node(board, "point_0", 0, 0);
        Node(board, "point_1", 1, 0);
        Node(Node(board, "bg_elsfk_2", 0, 0), "lk_gamemovePool", ctrl.MaxX / 2 - 1, ctrl.MaxY - 1);
        ctrl.MinPosX = Node(board, "MinPosX", 0, 0);
        ctrl.MaxPosX = Node(board, "MaxPosX", ctrl.MaxX - 1, 0);
        ctrl.MinPosY = Node(board, "MinPosY", 0, 0);
        ctrl.MaxPosY = Node(board, "MaxPosY", 0, ctrl.MaxY - 1);

        foreach (float[] shape in Shapes)
        {
            GameObject obj = new GameObject("shape");
            Node(obj.transform, "pivot", shape[0], shape[1]);
            for (int i = 2; i < shape.Length; i += 2)
            {
                Node(obj.transform, "cell", shape[i], shape[i + 1]).gameObject.AddComponent<Image>();
            }
            ctrl.objsList.Add(obj);
        }
        return ctrl;
    }

    static Transform Node(Transform parent, string name, float x, float y)
    {
        Transform node = new GameObject(name).transform;
        node.SetParent(parent);
        node.localPosition = new Vector3(x, y, 0);
        return node;
    }
}
