/*
 * Enumerations naming rotation axes, facing directions, mirror-clone axes, scale modes and axes,
 * and point planes; CloneAxis ends with Num, equal to three.
 */
using UnityEngine;

namespace Harmonic
{
    //设置移动轴向
    public enum RotateAxis
    {
        X,
        Y,
        Z
    }

    //轴向定义
    public enum FAxis
    {
        Forward,
        Right,
        Left,
        Backward
    }

    //镜面复制轴向定义
    public enum CloneAxis
    {
        X,
        Y,
        Z,
        Num
    }

    //缩放相关的定义
    public enum Scale_Op_Type
    {
        Additive,
        Set
    };

    public enum ScaleAxis
    {
        X_Axis,
        Y_Axis,
        Z_Axis
    }

    //点设置平面定义
    public enum POINT_AT_PLANE
    {
        XY,
        XZ,
        YZ
    }
}
