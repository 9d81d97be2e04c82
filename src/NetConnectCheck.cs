/*
 * Watches the network link once started and escalates a lost connection through a chain of
 * dialogs. Init finds or creates the single host object and component, MyReset builds the no-input
 * regulator, and SetCheckNetStatStart turns checking on. NetBreakBegin starts the unusual and
 * relogin regulators, using the attack timeouts while GameState is GameState_GameAttack and the
 * other set otherwise. While checking is on and the net manager reports no connection, Update
 * polls those regulators each frame and raises a dialog for the one that is ready. Closing those
 * dialogs starts a break regulator, and OnCloseReloginDlg ends checking.
 */
using UnityEngine;
using ObraDor;

public class NetConnectCheck : MonoBehaviour
{
    /// <summary>
    /// Used only by MyReset. InputCheck restarts this regulator on every touch or held left mouse
    /// button.
    /// </summary>
    const long CheckNoInputOT = 5 * 60 * 1000; //超时300 * 1000毫秒=5分钟

    /// <summary>
    /// The InAtk values apply while GameState is GameState_GameAttack, and the NotInAtk values
    /// apply to any other state except GameState_None. Only the relogin timeout differs: 180000 ms
    /// against 120000 ms.
    /// </summary>
    const long NetUnusualInAtkOT = 15000;
    const long NetReloginInAtkOT = 3 * 60 * 1000; //3 * 60 * 1000 毫秒
    const long NetBreakInAtkOT = 15000;

    const long NetUnusualNotInAtkOT = 15000;
    const long NetReloginNotInAtkOT = 2 * 60 * 1000; //2 * 60 * 1000 毫秒
    const long NetBreakNotInAtkOT = 15000;

    /// <summary>
    /// Holds whatever component Init last found or added.
    /// </summary>
    static NetConnectCheck _netConnectCheck;

    /// <summary>
    /// Gates all of Update. SetCheckNetStatStart sets it and OnCloseReloginDlg clears it.
    /// </summary>
    bool m_StartCheckNetStatus = false;
    public Regulator CheckNoInputRegulator;  //5分钟无操作检查
    public bool isShowMsgAutoReloginDlg = false;

    /// <summary>
    /// These stay null until NetBreakBegin or a dialog-close handler creates them, and
    /// OnCloseReloginDlg nulls them again. This is why Update and NetCheckReset test them for null.
    /// </summary>
    public Regulator NetUnusualRegulator =  null;
    public Regulator NetReloginRegulator =  null;
    public Regulator NetBreakRegulator =  null;

    /// <summary>
    /// Reuses any scene object named NetConnectCheck. Only when none exists is a new one created
    /// and parented under gCtl, so gCtl must be non-null then. A component is added only if the
    /// object lacks one.
    /// </summary>
    public static NetConnectCheck Init(GameObject gCtl)
    {
        GameObject Gobj = GameObject.Find("NetConnectCheck");
        if(Gobj == null)
        {
            Gobj = new GameObject();
            Gobj.name = "NetConnectCheck";
            Gobj.transform.parent = gCtl.transform;
        }
         
        _netConnectCheck = Gobj.GetComponent<NetConnectCheck>();
		if(_netConnectCheck == null)
		{
			_netConnectCheck = Gobj.AddComponent<NetConnectCheck>();
		}
        return _netConnectCheck;
    }

    /// <summary>
    /// Must run before SetCheckNetStatStart, NetCheckReset's restart or InputCheck, which use
    /// CheckNoInputRegulator. SetCheckNetStatStart and InputCheck have no null check. Each call
    /// replaces the regulator.
    /// </summary>
    public void MyReset()
    {
        CheckNoInputRegulator = new Regulator(CheckNoInputOT, false);
    }
    
    /// <summary>
    /// The no-input regulator is started only on iPhone, Android and the Windows editor.
    /// </summary>
    public void SetCheckNetStatStart()
    {
        isShowMsgAutoReloginDlg = false;
        m_StartCheckNetStatus = true;
        if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WindowsEditor)
        {
            CheckNoInputRegulator.StartRegulator();
        }
    }

    /// <summary>
    /// Resets whichever network regulators exist and restarts the no-input one if it has been
    /// built.
    /// </summary>
    public void NetCheckReset()
    {
        if(NetUnusualRegulator != null)
            NetUnusualRegulator.ResetRegulator();
        if(NetReloginRegulator != null)
            NetReloginRegulator.ResetRegulator();
        if(NetBreakRegulator != null)
            NetBreakRegulator.ResetRegulator();
        if (CheckNoInputRegulator != null)
        {
            CheckNoInputRegulator.StartRegulator();
        }
    }

    /// <summary>
    /// Does nothing in GameState_None. Otherwise it replaces both regulators with freshly started
    /// ones, so a repeated call restarts both timers from zero. In attack these are constructed
    /// with 15000 and 180000.
    /// </summary>
    public void NetBreakBegin()
    {
        MyDebug.FmLogW("NetBreakBegin");
        if (GameManager.GameState == GameStateEnum.GameState_None)
        {
        }
        else if (GameManager.GameState == GameStateEnum.GameState_GameAttack)
        {
            NetUnusualRegulator = new Regulator(NetUnusualInAtkOT, true);
            NetUnusualRegulator.StartRegulator();
            GameManager.NetMgr.SetIsAutoReconnectSrv(true);
            NetReloginRegulator = new Regulator(NetReloginInAtkOT, true);
            NetReloginRegulator.StartRegulator();
        }
        else
        {
            NetUnusualRegulator = new Regulator(NetUnusualNotInAtkOT, true);
            NetUnusualRegulator.StartRegulator();
            GameManager.NetMgr.SetIsAutoReconnectSrv(true);
            NetReloginRegulator = new Regulator(NetReloginNotInAtkOT, true);
            NetReloginRegulator.StartRegulator();
        }
    }

    /// <summary>
    /// Expects NetUnusualRegulator to exist, because it is dereferenced without a check. Shows the
    /// connect dialog with the break timeout cast to int and starts a matching break regulator.
    /// </summary>
    public void OnCloseUnusualDlg()
    {
        MyDebug.FmLogW("OnCloseUnusualDlg");
        if (GameManager.GameState == GameStateEnum.GameState_None)
        {
        }
        else if (GameManager.GameState == GameStateEnum.GameState_GameAttack)
        {
            NetUnusualRegulator.ResetRegulator();
            GameManager.NetMgr.SetIsAutoReconnectSrv(true);
            GameManager._GMgr.TryShowConnectDlg(true, false, (int)NetBreakInAtkOT);
            NetBreakRegulator = new Regulator(NetBreakInAtkOT, true);
            NetBreakRegulator.StartRegulator();
        }
        else
        {    
            NetUnusualRegulator.ResetRegulator();
            GameManager.NetMgr.SetIsAutoReconnectSrv(true);
            GameManager._GMgr.TryShowConnectDlg(true, false, (int)NetBreakNotInAtkOT);
            NetBreakRegulator = new Regulator(NetBreakNotInAtkOT, true);
            NetBreakRegulator.StartRegulator();
        }
    }
    
    /// <summary>
    /// Same as OnCloseUnusualDlg minus the unusual reset. Each close replaces the break regulator
    /// with a new started one.
    /// </summary>
    public void OnCloseNetBreakDlg()
    {
        MyDebug.FmLogW("OnCloseNetBreakDlg");
        if(GameManager.GameState == GameStateEnum.GameState_None)
        {
        }
        else if(GameManager.GameState == GameStateEnum.GameState_GameAttack)
        {
            GameManager.NetMgr.SetIsAutoReconnectSrv(true);
            GameManager._GMgr.TryShowConnectDlg(true, false, (int)NetBreakInAtkOT);
            NetBreakRegulator = new Regulator(NetBreakInAtkOT, true);
            NetBreakRegulator.StartRegulator();
        }
        else
        {
            GameManager.NetMgr.SetIsAutoReconnectSrv(true);
            GameManager._GMgr.TryShowConnectDlg(true, false, (int)NetBreakNotInAtkOT);
            NetBreakRegulator = new Regulator(NetBreakNotInAtkOT, true);
            NetBreakRegulator.StartRegulator();
        }
    }

    /// <summary>
    /// Stops all checking until SetCheckNetStatStart runs again, and turns automatic reconnection
    /// off.
    /// </summary>
    public void OnCloseReloginDlg()
    {
        CheckNoInputRegulator.CancelRegulator();
        NetUnusualRegulator = null;
        NetReloginRegulator = null;
        NetBreakRegulator = null;
        
        m_StartCheckNetStatus = false;
        GameManager.NetMgr.SetIsAutoReconnectSrv(false);
        MyDebug.FmLogW("OnCloseReloginDlg");
    }

    /// <summary>
    /// Input is checked every frame while active, but regulators are read only while disconnected.
    /// The else-if order gives precedence to relogin, then break, then unusual, so at most one
    /// dialog opens per frame. Each branch cancels the regulator that fired.
    /// </summary>
    public void Update()
    {
        if (!m_StartCheckNetStatus){ return;}
        InputCheck();

        if(!GameManager.NetMgr.isConnect())
        {
            if (GameManager.GameState == GameStateEnum.GameState_None)
            {
            }
            else
            {
                if (NetReloginRegulator != null && NetReloginRegulator.isReady())
                {
                    GameManager._GMgr.ClsMsgConnectDlg();
                    NetReloginRegulator.CancelRegulator();
                    GameManager.NetMgr.SetIsAutoReconnectSrv(false);
                    GameManager._GMgr.ShowMsgAutoReLoginDlg();
                    MyDebug.FmLogW("NetReloginRegulator.isReady=>Show ShowMsgAutoReLoginDlg");
                }
                else if (NetBreakRegulator != null && NetBreakRegulator.isReady())
                {
                    GameManager._GMgr.ClsMsgConnectDlg();
                    NetBreakRegulator.CancelRegulator();
                    GameManager.NetMgr.SetIsAutoReconnectSrv(false);
                    GameManager._GMgr.TryShowSkillMessage(MsgDlgType_Enum.MsgDlgType_NetIsBreak, GameStateEnum.GameState_None);
                    MyDebug.FmLogW("NetBreakRegulator.isReady=>Show MsgDlgType_NetIsBreak");
                }
                else if (NetUnusualRegulator != null && NetUnusualRegulator.isReady())
                {
                    GameManager._GMgr.ClsMsgConnectDlg();
                    NetUnusualRegulator.CancelRegulator();
                    GameManager.NetMgr.SetIsAutoReconnectSrv(false);
                    GameManager._GMgr.TryShowSkillMessage(MsgDlgType_Enum.MsgDlgType_NetUnusual, GameStateEnum.GameState_None);
                    MyDebug.FmLogW("NetUnusualRegulator.isReady=>Show MsgDlgType_NetUnusual");
                }
            }
        }
    }
 
    /// <summary>
    /// Touches count only on iPhone and Android, and the left mouse button counts only in the
    /// Windows and OSX editors. On other platforms nothing resets the regulator.
    /// </summary>
    void InputCheck()
    {
        if (Input.touchCount > 0)
        {
            if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
            {
                CheckNoInputRegulator.ResetRegulator();
            }
        }
        if(Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor)
        {
            if (Input.GetMouseButton(0))
            {
                CheckNoInputRegulator.ResetRegulator();
            }
        }
    }
}
