/*
 * Runs callbacks when OnClick fires: the static one shared by all instances runs first, then this
 * instance's own.
 */
using UnityEngine;
using System;

/// <summary>
/// 点击事件类型
/// </summary>

//控制按钮点击
public class BtnC : MonoBehaviour
{

    private Action cb;
    private Action<GameObject> g_cb;
    private static Action AllCB;

    public static void SetAllCB(Action a)
    {
        AllCB = a;
    }

    public void setCB(Action a)
    {
        cb = a;
    }

    public void setCB4Go(Action<GameObject> a)
    {
        g_cb = a;
    }

    void OnClick()
    {
        if (AllCB != null)
        {
            AllCB();
        }

        // If both are set, only the plain callback runs and the GameObject callback is skipped.
        if (cb != null)
        {
            cb();
            return;
        }
        if (g_cb != null)
        {
            g_cb(gameObject);
            return;
        }

    }
}
