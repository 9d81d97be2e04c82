/*
 * Gathers records that arrive in batches until an expected count is reached, then signals through
 * a delegate or, if no delegate is set, through SendMessage on a GameObject. Either Init overload
 * sets the target count and handler and clears earlier records. AppendInfo adds each batch and
 * fires only when the total equals the count exactly, so a batch that jumps past it never fires.
 * An expected count of 0 fires at once inside Init.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class GenericWaitFinList<T>
{            
    List<T> mInfos = new List<T>();
    int mCount;  

    GameObject mMsgReceiver;
    string mMsgHandler;

    System.Action<object> mCallBack;
    object mCallBackParam;

    bool mHasInited;


    public void Init(int count, Action<object> callback, object Param = null)
    {
        mCount = count;
        mInfos.Clear();
        mCallBack = callback;
        mMsgReceiver = null;
        mMsgHandler = null;
        mCallBackParam = Param;
        mHasInited = false;

        if (mInfos.Count == mCount)
        {
            InitComplete();
        }
    }

    public void Init(int count, GameObject msgReceiver, string handlerFunName, object Param = null)
    {
        mCount = count;
        mInfos.Clear();
        mCallBack = null;
        mMsgReceiver = msgReceiver;
        mMsgHandler = handlerFunName;
        mCallBackParam = Param;
        mHasInited = false;

        if (mInfos.Count == mCount)
        {
            InitComplete();
        }
    }
   
    public void AppendInfo(List<T> infos)
    {
        mInfos.AddRange(infos);
        if (mInfos.Count == mCount)
        {
            InitComplete();
        }           
    }

    public List<T> GetInfos()
    {
        return mInfos;
    }

    void InitComplete()
    {
        mHasInited = true;
        if (mCallBack != null)
        {
            mCallBack(mCallBackParam);
        }
        else if (mMsgReceiver != null)
        {
            mMsgReceiver.SendMessage(mMsgHandler, mCallBackParam);
        }
    }
}
