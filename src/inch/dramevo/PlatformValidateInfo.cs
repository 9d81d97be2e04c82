/*
 * Reads and writes a platform login check record on a NetMsg. The record is a BYTE platform type,
 * a reserved BYTE, and then one body whose fields depend on the platform. WriteToMsg sends the two
 * header values and then every non-null body member, in the order the BODY fields are declared.
 * ReadFromMsg reads the header, then creates and fills only a body whose PlatformType member, cast
 * to int, equals the type it just read. Each nested body class writes and reads its own fields in
 * one fixed order and has a DeepClone that copies them field by field, and the outer DeepClone
 * copies the header and only the bodies that are set.
 */
using System.Xml.Serialization;

namespace inch.dramevo
{
    /// <summary>
    /// Holds the header values and one BODY container. Before writing, the caller sets platformType
    /// and exactly one body member, because WriteToMsg writes whatever bodies are set and the
    /// reader uses only platformType to decide which body follows the header.
    /// </summary>
    public class PlatformValidateInfo : ProtocolBase
    {

        /// <summary>
        /// Chooses the body. ReadFromMsg compares its value against PlatformType values cast to
        /// int, so it must be set before WriteToMsg for the reader to find the body.
        /// </summary>
        public BYTE platformType = new BYTE();
        /// <summary>
        /// It is written and read right after platformType and copied by DeepClone, but no code
        /// here looks at its value. It must still be sent, so that the body starts where the reader
        /// expects it.
        /// </summary>
        public BYTE reserved = new BYTE();
        
        /// <summary>
        /// Starts with every platform field null. ReadFromMsg assigns into this same instance and
        /// never clears it, so reading a second message into a reused object keeps any body from
        /// the earlier read whose type does not match the new platformType.
        /// </summary>
        public BODY body = new BODY();
        

        /// <summary>
        /// One field per supported platform, none of them initialized, so each starts null and null
        /// means that body is absent. The order of the fields here is the order in which WriteToMsg
        /// checks and writes them.
        /// </summary>
        public class BODY
        {

            /// <summary>
            /// Body for PLATFORM_TYPE_FCPM, stored in selrivik. Wire order: Uin, SessionId.
            /// </summary>
            public Fangun selrivik; public class Fangun : ProtocolBase
            {

                public ProtoString Uin = new ProtoString();
                public ProtoString SessionId = new ProtoString();

                /// <summary>
                /// Writes only the two field values, with nothing that names the body, so the
                /// reader knows this body follows only from platformType.
                /// </summary>
                public override void  WriteToMsg(NetMsg msg)
                {
                    msg.Write(Uin);
                    msg.Write(SessionId);

                    return;

                }
                /// <summary>
                /// Calls ProtocolBase.ReadFromMsg first and returns false if it fails. The two
                /// field reads are not checked, so the method returns true whenever the base call
                /// succeeds.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }

                    // These reads must follow WriteToMsg's order exactly. Swapping them would load
                    // the session value into Uin.
                    msg.Read(ref Uin);
                    msg.Read(ref SessionId);


                    return true;
                }
                /// <summary>
                /// A plain method that returns the concrete type rather than overriding anything.
                /// Each ProtoString in the result is the return of that field's own DeepClone, not
                /// the original reference.
                /// </summary>
                public Fangun DeepClone()
                {
                    Fangun obj = new Fangun();
                    obj.Uin = this.Uin.DeepClone();
                    obj.SessionId = this.SessionId.DeepClone();
                    return obj;
                }

            };
            /// <summary>
            /// Filled when platformType equals PT_NDCOM, with uin then sessionID on the wire. It
            /// has the same two-string shape as Fangun but is a separate type, so the outer reader
            /// stores it in body.ndcom.
            /// </summary>
            public NdCom ndcom; public class NdCom : ProtocolBase
            {

                public ProtoString uin = new ProtoString();
                public ProtoString sessionID = new ProtoString();

                public override void  WriteToMsg(NetMsg msg)
                {
                    msg.Write(uin);
                    msg.Write(sessionID);

                    return;

                }
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }

                    msg.Read(ref uin);
                    msg.Read(ref sessionID);


                    return true;
                }
                public NdCom DeepClone()
                {
                    NdCom obj = new NdCom();
                    obj.uin = this.uin.DeepClone();
                    obj.sessionID = this.sessionID.DeepClone();
                    return obj;
                }

            };
            /// <summary>
            /// Filled when platformType equals PT_UC. Its only payload is one session string, so
            /// after the header its wire form is a single ProtoString.
            /// </summary>
            public Uc uc; public class Uc : ProtocolBase
            {

                public ProtoString sessionId = new ProtoString();

                public override void  WriteToMsg(NetMsg msg)
                {
                    msg.Write(sessionId);

                    return;

                }
                /// <summary>
                /// The field read comes after the base check, so if the base read fails, sessionId
                /// is left as it was and false is returned.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }

                    msg.Read(ref sessionId);


                    return true;
                }
                public Uc DeepClone()
                {
                    Uc obj = new Uc();
                    obj.sessionId = this.sessionId.DeepClone();
                    return obj;
                }

            };
            /// <summary>
            /// Filled when platformType equals PT_DANGLE, with mid then token.
            /// </summary>
            public Dangle dangle; public class Dangle : ProtocolBase
            {

                public ProtoString mid = new ProtoString();
                public ProtoString token = new ProtoString();

                public override void  WriteToMsg(NetMsg msg)
                {
                    msg.Write(mid);
                    msg.Write(token);

                    return;

                }
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }

                    msg.Read(ref mid);
                    msg.Read(ref token);


                    return true;
                }
                public Dangle DeepClone()
                {
                    Dangle obj = new Dangle();
                    obj.mid = this.mid.DeepClone();
                    obj.token = this.token.DeepClone();
                    return obj;
                }

            };
            /// <summary>
            /// The field qihu is filled when platformType equals PT_360, and only authCode is sent.
            /// </summary>
            public Qihu qihu; public class Qihu : ProtocolBase
            {

                public ProtoString authCode = new ProtoString();

                public override void  WriteToMsg(NetMsg msg)
                {
                    msg.Write(authCode);

                    return;

                }
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }

                    msg.Read(ref authCode);


                    return true;
                }
                /// <summary>
                /// A one-field copy: authCode in the result is the value returned by
                /// authCode.DeepClone.
                /// </summary>
                public Qihu DeepClone()
                {
                    Qihu obj = new Qihu();
                    obj.authCode = this.authCode.DeepClone();
                    return obj;
                }

            };
            /// <summary>
            /// Filled when platformType equals PT_MIGAME. session is written before uid, the
            /// reverse of the uid-first order used by Sina and YouMi, so code shared between these
            /// bodies must keep each one's own order.
            /// </summary>
            public MiGame migame; public class MiGame : ProtocolBase
            {

                public ProtoString session = new ProtoString();
                public ProtoString uid = new ProtoString();

                public override void  WriteToMsg(NetMsg msg)
                {
                    msg.Write(session);
                    msg.Write(uid);

                    return;

                }
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }

                    msg.Read(ref session);
                    msg.Read(ref uid);


                    return true;
                }
                public MiGame DeepClone()
                {
                    MiGame obj = new MiGame();
                    obj.session = this.session.DeepClone();
                    obj.uid = this.uid.DeepClone();
                    return obj;
                }

            };
            /// <summary>
            /// Filled when platformType equals PT_SINA, with uid then token.
            /// </summary>
            public Sina sina; public class Sina : ProtocolBase
            {

                public ProtoString uid = new ProtoString();
                public ProtoString token = new ProtoString();

                public override void  WriteToMsg(NetMsg msg)
                {
                    msg.Write(uid);
                    msg.Write(token);

                    return;

                }
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }

                    msg.Read(ref uid);
                    msg.Read(ref token);


                    return true;
                }
                public Sina DeepClone()
                {
                    Sina obj = new Sina();
                    obj.uid = this.uid.DeepClone();
                    obj.token = this.token.DeepClone();
                    return obj;
                }

            };
            /// <summary>
            /// Filled when platformType equals PT_WANDOUJIA, with id then token.
            /// </summary>
            public Wandoujia wandoujia; public class Wandoujia : ProtocolBase
            {

                public ProtoString id = new ProtoString();
                public ProtoString token = new ProtoString();

                public override void  WriteToMsg(NetMsg msg)
                {
                    msg.Write(id);
                    msg.Write(token);

                    return;

                }
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }

                    msg.Read(ref id);
                    msg.Read(ref token);


                    return true;
                }
                public Wandoujia DeepClone()
                {
                    Wandoujia obj = new Wandoujia();
                    obj.id = this.id.DeepClone();
                    obj.token = this.token.DeepClone();
                    return obj;
                }

            };
            /// <summary>
            /// Filled when platformType equals PT_CHANGWAN. At five fields it is the largest body
            /// here, and all five are strings, so ip, port and timestamp travel as text rather than
            /// as numbers. The order is openId, ip, port, timestamp, sign.
            /// </summary>
            public ChangWan changwan; public class ChangWan : ProtocolBase
            {

                public ProtoString openId = new ProtoString();
                public ProtoString ip = new ProtoString();
                public ProtoString port = new ProtoString();
                public ProtoString timestamp = new ProtoString();
                public ProtoString sign = new ProtoString();

                public override void  WriteToMsg(NetMsg msg)
                {
                    msg.Write(openId);
                    msg.Write(ip);
                    msg.Write(port);
                    msg.Write(timestamp);
                    msg.Write(sign);

                    return;

                }
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }

                    msg.Read(ref openId);
                    msg.Read(ref ip);
                    msg.Read(ref port);
                    msg.Read(ref timestamp);
                    msg.Read(ref sign);


                    return true;
                }
                /// <summary>
                /// Copies all five fields. A field added to this class must also be added here, in
                /// WriteToMsg and in ReadFromMsg; otherwise it is missing from the wire or left at
                /// a fresh default in the clone.
                /// </summary>
                public ChangWan DeepClone()
                {
                    ChangWan obj = new ChangWan();
                    obj.openId = this.openId.DeepClone();
                    obj.ip = this.ip.DeepClone();
                    obj.port = this.port.DeepClone();
                    obj.timestamp = this.timestamp.DeepClone();
                    obj.sign = this.sign.DeepClone();
                    return obj;
                }

            };
            /// <summary>
            /// Filled when platformType equals PT_YOUMI, with uid, timestamp, sign. This is the
            /// same three-string layout as Efun, with the first field named uid instead of userid.
            /// </summary>
            public YouMi youmi; public class YouMi : ProtocolBase
            {

                public ProtoString uid = new ProtoString();
                public ProtoString timestamp = new ProtoString();
                public ProtoString sign = new ProtoString();

                public override void  WriteToMsg(NetMsg msg)
                {
                    msg.Write(uid);
                    msg.Write(timestamp);
                    msg.Write(sign);

                    return;

                }
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }

                    msg.Read(ref uid);
                    msg.Read(ref timestamp);
                    msg.Read(ref sign);


                    return true;
                }
                public YouMi DeepClone()
                {
                    YouMi obj = new YouMi();
                    obj.uid = this.uid.DeepClone();
                    obj.timestamp = this.timestamp.DeepClone();
                    obj.sign = this.sign.DeepClone();
                    return obj;
                }

            };
            /// <summary>
            /// Filled when platformType equals PT_NEARME, with accessToken then accessTokenSecret.
            /// </summary>
            public NearMe nearme; public class NearMe : ProtocolBase
            {

                public ProtoString accessToken = new ProtoString();
                public ProtoString accessTokenSecret = new ProtoString();

                public override void  WriteToMsg(NetMsg msg)
                {
                    msg.Write(accessToken);
                    msg.Write(accessTokenSecret);

                    return;

                }
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }

                    msg.Read(ref accessToken);
                    msg.Read(ref accessTokenSecret);


                    return true;
                }
                public NearMe DeepClone()
                {
                    NearMe obj = new NearMe();
                    obj.accessToken = this.accessToken.DeepClone();
                    obj.accessTokenSecret = this.accessTokenSecret.DeepClone();
                    return obj;
                }

            };
            /// <summary>
            /// Filled when platformType equals PT_XUNLEI, carrying a single token string.
            /// </summary>
            public XunLei xunlei; public class XunLei : ProtocolBase
            {

                public ProtoString token = new ProtoString();

                public override void  WriteToMsg(NetMsg msg)
                {
                    msg.Write(token);

                    return;

                }
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }

                    msg.Read(ref token);


                    return true;
                }
                public XunLei DeepClone()
                {
                    XunLei obj = new XunLei();
                    obj.token = this.token.DeepClone();
                    return obj;
                }

            };
            /// <summary>
            /// Filled when platformType equals PT_EFUN, with userid, timestamp, sign.
            /// </summary>
            public Efun efun; public class Efun : ProtocolBase
            {

                public ProtoString userid = new ProtoString();
                public ProtoString timestamp = new ProtoString();
                public ProtoString sign = new ProtoString();

                public override void  WriteToMsg(NetMsg msg)
                {
                    msg.Write(userid);
                    msg.Write(timestamp);
                    msg.Write(sign);

                    return;

                }
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }

                    msg.Read(ref userid);
                    msg.Read(ref timestamp);
                    msg.Read(ref sign);


                    return true;
                }
                public Efun DeepClone()
                {
                    Efun obj = new Efun();
                    obj.userid = this.userid.DeepClone();
                    obj.timestamp = this.timestamp.DeepClone();
                    obj.sign = this.sign.DeepClone();
                    return obj;
                }

            };
            /// <summary>
            /// Filled when platformType equals PT_BAIDU, with three strings in the order appkey,
            /// uid, sessionid.
            /// </summary>
            public Baidu baidu; public class Baidu : ProtocolBase
            {

                public ProtoString appkey = new ProtoString();
                public ProtoString uid = new ProtoString();
                public ProtoString sessionid = new ProtoString();

                public override void  WriteToMsg(NetMsg msg)
                {
                    msg.Write(appkey);
                    msg.Write(uid);
                    msg.Write(sessionid);

                    return;

                }
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }

                    msg.Read(ref appkey);
                    msg.Read(ref uid);
                    msg.Read(ref sessionid);


                    return true;
                }
                public Baidu DeepClone()
                {
                    Baidu obj = new Baidu();
                    obj.appkey = this.appkey.DeepClone();
                    obj.uid = this.uid.DeepClone();
                    obj.sessionid = this.sessionid.DeepClone();
                    return obj;
                }

            };
            /// <summary>
            /// Filled when platformType equals PT_YUNYOUYOU. It is the only body with a field that
            /// is not a string: userId is a ProtoString and channelID is a WORD, written in that
            /// order.
            /// </summary>
            public YunYouYou yunyouyou; public class YunYouYou : ProtocolBase
            {

                public ProtoString userId = new ProtoString();
                public WORD channelID = new WORD();

                public override void  WriteToMsg(NetMsg msg)
                {
                    msg.Write(userId);
                    // channelID is written as a WORD rather than a ProtoString, so its encoding
                    // follows that type's Write, and the reader must read it as a WORD in the same
                    // position.
                    msg.Write(channelID);

                    return;

                }
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }

                    msg.Read(ref userId);
                    msg.Read(ref channelID);


                    return true;
                }
                public YunYouYou DeepClone()
                {
                    YunYouYou obj = new YunYouYou();
                    obj.userId = this.userId.DeepClone();
                    // channelID is copied through WORD's own DeepClone, in the same way as the
                    // string field.
                    obj.channelID = this.channelID.DeepClone();
                    return obj;
                }

            };
            /// <summary>
            /// Filled when platformType equals PT_FACEBOOK, with userId then token.
            /// </summary>
            public FaceBook facebook; public class FaceBook : ProtocolBase
            {

                public ProtoString userId = new ProtoString();
                public ProtoString token = new ProtoString();

                public override void  WriteToMsg(NetMsg msg)
                {
                    msg.Write(userId);
                    msg.Write(token);

                    return;

                }
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }

                    msg.Read(ref userId);
                    msg.Read(ref token);


                    return true;
                }
                public FaceBook DeepClone()
                {
                    FaceBook obj = new FaceBook();
                    obj.userId = this.userId.DeepClone();
                    obj.token = this.token.DeepClone();
                    return obj;
                }

            };
            /// <summary>
            /// Filled when platformType equals PT_PPS, with uid, time, sign. The middle field is
            /// named time here, where YouMi and Efun call it timestamp.
            /// </summary>
            public PPS pps; public class PPS : ProtocolBase
            {

                public ProtoString uid = new ProtoString();
                public ProtoString time = new ProtoString();
                public ProtoString sign = new ProtoString();

                public override void  WriteToMsg(NetMsg msg)
                {
                    msg.Write(uid);
                    msg.Write(time);
                    msg.Write(sign);

                    return;

                }
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }

                    msg.Read(ref uid);
                    msg.Read(ref time);
                    msg.Read(ref sign);


                    return true;
                }
                public PPS DeepClone()
                {
                    PPS obj = new PPS();
                    obj.uid = this.uid.DeepClone();
                    obj.time = this.time.DeepClone();
                    obj.sign = this.sign.DeepClone();
                    return obj;
                }

            };
            /// <summary>
            /// Filled when platformType equals PT_YYH, with appkey then ticket.
            /// </summary>
            public YingYongHui yingyonghui; public class YingYongHui : ProtocolBase
            {

                public ProtoString appkey = new ProtoString();
                public ProtoString ticket = new ProtoString();

                public override void  WriteToMsg(NetMsg msg)
                {
                    msg.Write(appkey);
                    msg.Write(ticket);

                    return;

                }
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }

                    msg.Read(ref appkey);
                    msg.Read(ref ticket);


                    return true;
                }
                public YingYongHui DeepClone()
                {
                    YingYongHui obj = new YingYongHui();
                    obj.appkey = this.appkey.DeepClone();
                    obj.ticket = this.ticket.DeepClone();
                    return obj;
                }

            };
            /// <summary>
            /// Filled when platformType equals PT_SANGMENHU, with cpid, sid, token.
            /// </summary>
            public SanGMenHu sangmenhu; public class SanGMenHu : ProtocolBase
            {

                public ProtoString cpid = new ProtoString();
                public ProtoString sid = new ProtoString();
                public ProtoString token = new ProtoString();

                public override void  WriteToMsg(NetMsg msg)
                {
                    msg.Write(cpid);
                    msg.Write(sid);
                    msg.Write(token);

                    return;

                }
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }

                    msg.Read(ref cpid);
                    msg.Read(ref sid);
                    msg.Read(ref token);


                    return true;
                }
                public SanGMenHu DeepClone()
                {
                    SanGMenHu obj = new SanGMenHu();
                    obj.cpid = this.cpid.DeepClone();
                    obj.sid = this.sid.DeepClone();
                    obj.token = this.token.DeepClone();
                    return obj;
                }

            };
            /// <summary>
            /// Filled when platformType equals PT_SANQIWAN, with sessionid then time.
            /// </summary>
            public SanQiWan sanqiwan; public class SanQiWan : ProtocolBase
            {

                public ProtoString sessionid = new ProtoString();
                public ProtoString time = new ProtoString();

                public override void  WriteToMsg(NetMsg msg)
                {
                    msg.Write(sessionid);
                    msg.Write(time);

                    return;

                }
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }

                    msg.Read(ref sessionid);
                    msg.Read(ref time);


                    return true;
                }
                public SanQiWan DeepClone()
                {
                    SanQiWan obj = new SanQiWan();
                    obj.sessionid = this.sessionid.DeepClone();
                    obj.time = this.time.DeepClone();
                    return obj;
                }

            };
            /// <summary>
            /// Filled when platformType equals PT_SOHU, carrying a single sessionId, the same shape
            /// as Uc.
            /// </summary>
            public Sohu sohu; public class Sohu : ProtocolBase
            {

                public ProtoString sessionId = new ProtoString();

                public override void  WriteToMsg(NetMsg msg)
                {
                    msg.Write(sessionId);

                    return;

                }
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }

                    msg.Read(ref sessionId);


                    return true;
                }
                public Sohu DeepClone()
                {
                    Sohu obj = new Sohu();
                    obj.sessionId = this.sessionId.DeepClone();
                    return obj;
                }

            };
            /// <summary>
            /// Filled when platformType equals PT_OUPENG, with four strings: currentTime first,
            /// then userName, userID, sign.
            /// </summary>
            public OuPeng oupeng; public class OuPeng : ProtocolBase
            {

                public ProtoString currentTime = new ProtoString();
                public ProtoString userName = new ProtoString();
                public ProtoString userID = new ProtoString();
                public ProtoString sign = new ProtoString();

                public override void  WriteToMsg(NetMsg msg)
                {
                    msg.Write(currentTime);
                    msg.Write(userName);
                    msg.Write(userID);
                    msg.Write(sign);

                    return;

                }
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }

                    // currentTime is read first because WriteToMsg sends it first. No field marks
                    // where the body ends, so a read out of order shifts every later string into
                    // the wrong field.
                    msg.Read(ref currentTime);
                    msg.Read(ref userName);
                    msg.Read(ref userID);
                    msg.Read(ref sign);


                    return true;
                }
                public OuPeng DeepClone()
                {
                    OuPeng obj = new OuPeng();
                    obj.currentTime = this.currentTime.DeepClone();
                    obj.userName = this.userName.DeepClone();
                    obj.userID = this.userID.DeepClone();
                    obj.sign = this.sign.DeepClone();
                    return obj;
                }

            };
            /// <summary>
            /// Filled when platformType equals PT_WINNERMOBILEID, with username then password.
            /// </summary>
            public WinnerMobileID winnermobileid; public class WinnerMobileID : ProtocolBase
            {

                public ProtoString username = new ProtoString();
                public ProtoString password = new ProtoString();

                public override void  WriteToMsg(NetMsg msg)
                {
                    msg.Write(username);
                    msg.Write(password);

                    return;

                }
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }

                    msg.Read(ref username);
                    msg.Read(ref password);


                    return true;
                }
                public WinnerMobileID DeepClone()
                {
                    WinnerMobileID obj = new WinnerMobileID();
                    obj.username = this.username.DeepClone();
                    obj.password = this.password.DeepClone();
                    return obj;
                }

            };
            /// <summary>
            /// Filled when platformType equals PT_ANZHI, with account then sid.
            /// </summary>
            public AnZhi anzhi; public class AnZhi : ProtocolBase
            {

                public ProtoString account = new ProtoString();
                public ProtoString sid = new ProtoString();

                public override void  WriteToMsg(NetMsg msg)
                {
                    msg.Write(account);
                    msg.Write(sid);

                    return;

                }
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }

                    msg.Read(ref account);
                    msg.Read(ref sid);


                    return true;
                }
                public AnZhi DeepClone()
                {
                    AnZhi obj = new AnZhi();
                    obj.account = this.account.DeepClone();
                    obj.sid = this.sid.DeepClone();
                    return obj;
                }

            };
            /// <summary>
            /// Filled when platformType equals PT_ZHANGQU, carrying a single tokenId.
            /// </summary>
            public ZhangQu zhangqu; public class ZhangQu : ProtocolBase
            {

                public ProtoString tokenId = new ProtoString();

                public override void  WriteToMsg(NetMsg msg)
                {
                    msg.Write(tokenId);

                    return;

                }
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }

                    msg.Read(ref tokenId);


                    return true;
                }
                public ZhangQu DeepClone()
                {
                    ZhangQu obj = new ZhangQu();
                    obj.tokenId = this.tokenId.DeepClone();
                    return obj;
                }

            };
            /// <summary>
            /// Filled when platformType equals PT_PPZHUSHOU, carrying a single token.
            /// </summary>
            public PPZhuShou ppzhushou; public class PPZhuShou : ProtocolBase
            {

                public ProtoString token = new ProtoString();

                public override void  WriteToMsg(NetMsg msg)
                {
                    msg.Write(token);

                    return;

                }
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }

                    msg.Read(ref token);


                    return true;
                }
                public PPZhuShou DeepClone()
                {
                    PPZhuShou obj = new PPZhuShou();
                    obj.token = this.token.DeepClone();
                    return obj;
                }

            };
            /// <summary>
            /// Filled when platformType equals PT_TONGBUTUI, carrying a single token. Its wire form
            /// is the same as that of PPZhuShou, XunLei and JiFeng, so only platformType tells them
            /// apart.
            /// </summary>
            public TongBuTui tongbutui; public class TongBuTui : ProtocolBase
            {

                public ProtoString token = new ProtoString();

                public override void  WriteToMsg(NetMsg msg)
                {
                    msg.Write(token);

                    return;

                }
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }

                    msg.Read(ref token);


                    return true;
                }
                public TongBuTui DeepClone()
                {
                    TongBuTui obj = new TongBuTui();
                    obj.token = this.token.DeepClone();
                    return obj;
                }

            };
            /// <summary>
            /// Filled when platformType equals PT_YOUXIN, carrying a single openId.
            /// </summary>
            public YouXin youxin; public class YouXin : ProtocolBase
            {

                public ProtoString openId = new ProtoString();

                public override void  WriteToMsg(NetMsg msg)
                {
                    msg.Write(openId);

                    return;

                }
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }

                    msg.Read(ref openId);


                    return true;
                }
                public YouXin DeepClone()
                {
                    YouXin obj = new YouXin();
                    obj.openId = this.openId.DeepClone();
                    return obj;
                }

            };
            /// <summary>
            /// Filled when platformType equals PT_JIFENG, carrying a single token.
            /// </summary>
            public JiFeng jifeng; public class JiFeng : ProtocolBase
            {

                public ProtoString token = new ProtoString();

                public override void  WriteToMsg(NetMsg msg)
                {
                    msg.Write(token);

                    return;

                }
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }

                    msg.Read(ref token);


                    return true;
                }
                public JiFeng DeepClone()
                {
                    JiFeng obj = new JiFeng();
                    obj.token = this.token.DeepClone();
                    return obj;
                }

            };
            /// <summary>
            /// Filled when platformType equals PT_FC_PORTAL, with username then token.
            /// </summary>
            public FCPortal fcportal; public class FCPortal : ProtocolBase
            {

                public ProtoString username = new ProtoString();
                public ProtoString token = new ProtoString();

                public override void  WriteToMsg(NetMsg msg)
                {
                    msg.Write(username);
                    msg.Write(token);

                    return;

                }
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }

                    msg.Read(ref username);
                    msg.Read(ref token);


                    return true;
                }
                public FCPortal DeepClone()
                {
                    FCPortal obj = new FCPortal();
                    obj.username = this.username.DeepClone();
                    obj.token = this.token.DeepClone();
                    return obj;
                }

            };
        }




        /// <summary>
        /// Writes the header and then every non-null body in BODY declaration order, without
        /// looking at platformType. For example, with platformType set to PT_UC and only body.uc
        /// set, it writes platformType, reserved, sessionId. If body.sina were also set, its uid
        /// and token would follow, and the reader, which reads only the Uc body, would leave them
        /// unread in msg.
        /// </summary>
        public override void  WriteToMsg(NetMsg msg)
        {
            // The header order must stay platformType then reserved, to match ReadFromMsg.
            msg.Write(platformType);
            msg.Write(reserved);
            // Null checks are the only way a body is chosen here, and a body left at its default
            // null is skipped entirely.
            if (body.selrivik != null) msg.Write(body.selrivik);
            if (body.ndcom != null) msg.Write(body.ndcom);
            if (body.uc != null) msg.Write(body.uc);
            if (body.dangle != null) msg.Write(body.dangle);
            if (body.qihu != null) msg.Write(body.qihu);
            if (body.migame != null) msg.Write(body.migame);
            if (body.sina != null) msg.Write(body.sina);
            if (body.wandoujia != null) msg.Write(body.wandoujia);
            if (body.changwan != null) msg.Write(body.changwan);
            if (body.youmi != null) msg.Write(body.youmi);
            if (body.nearme != null) msg.Write(body.nearme);
            if (body.xunlei != null) msg.Write(body.xunlei);
            if (body.efun != null) msg.Write(body.efun);
            if (body.baidu != null) msg.Write(body.baidu);
            if (body.yunyouyou != null) msg.Write(body.yunyouyou);
            if (body.facebook != null) msg.Write(body.facebook);
            if (body.pps != null) msg.Write(body.pps);
            if (body.yingyonghui != null) msg.Write(body.yingyonghui);
            if (body.sangmenhu != null) msg.Write(body.sangmenhu);
            if (body.sanqiwan != null) msg.Write(body.sanqiwan);
            if (body.sohu != null) msg.Write(body.sohu);
            if (body.oupeng != null) msg.Write(body.oupeng);
            if (body.winnermobileid != null) msg.Write(body.winnermobileid);
            if (body.anzhi != null) msg.Write(body.anzhi);
            if (body.zhangqu != null) msg.Write(body.zhangqu);
            if (body.ppzhushou != null) msg.Write(body.ppzhushou);
            if (body.tongbutui != null) msg.Write(body.tongbutui);
            if (body.youxin != null) msg.Write(body.youxin);
            if (body.jifeng != null) msg.Write(body.jifeng);
            if (body.fcportal != null) msg.Write(body.fcportal);
        }
        /// <summary>
        /// Unlike the nested bodies, this does not call base.ReadFromMsg, and it always returns
        /// true. That includes a platformType that matches none of the listed members, in which
        /// case no body is read.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref platformType);
            msg.Read(ref reserved);
            // Each test is a separate if rather than an else-if, so the value is compared against
            // every listed member. For example, a value equal to (int)PlatformType.PT_BAIDU fills
            // body.baidu with appkey, uid and sessionid, and no other body is read unless another
            // listed member has the same int value.
            if (platformType.GetValue() == (int)PlatformType.PT_SELRIVIK)
            {
                // A new Fangun is created before it is passed by ref, so the body stored in
                // selrivik is built for this message even if the instance was read into before.
                body.selrivik = new BODY.Fangun();
                msg.Read(ref body.selrivik);
            }
            if (platformType.GetValue() == (int)PlatformType.PT_NDCOM)
            {
                body.ndcom = new BODY.NdCom();
                msg.Read(ref body.ndcom);
            }
            if (platformType.GetValue() == (int)PlatformType.PT_UC)
            {
                body.uc = new BODY.Uc();
                msg.Read(ref body.uc);
            }
            if (platformType.GetValue() == (int)PlatformType.PT_DANGLE)
            {
                body.dangle = new BODY.Dangle();
                msg.Read(ref body.dangle);
            }
            if (platformType.GetValue() == (int)PlatformType.PT_360)
            {
                body.qihu = new BODY.Qihu();
                msg.Read(ref body.qihu);
            }
            if (platformType.GetValue() == (int)PlatformType.PT_MIGAME)
            {
                body.migame = new BODY.MiGame();
                msg.Read(ref body.migame);
            }
            if (platformType.GetValue() == (int)PlatformType.PT_SINA)
            {
                body.sina = new BODY.Sina();
                msg.Read(ref body.sina);
            }
            if (platformType.GetValue() == (int)PlatformType.PT_WANDOUJIA)
            {
                body.wandoujia = new BODY.Wandoujia();
                msg.Read(ref body.wandoujia);
            }
            if (platformType.GetValue() == (int)PlatformType.PT_CHANGWAN)
            {
                body.changwan = new BODY.ChangWan();
                msg.Read(ref body.changwan);
            }
            if (platformType.GetValue() == (int)PlatformType.PT_YOUMI)
            {
                body.youmi = new BODY.YouMi();
                msg.Read(ref body.youmi);
            }
            if (platformType.GetValue() == (int)PlatformType.PT_NEARME)
            {
                body.nearme = new BODY.NearMe();
                msg.Read(ref body.nearme);
            }
            if (platformType.GetValue() == (int)PlatformType.PT_XUNLEI)
            {
                body.xunlei = new BODY.XunLei();
                msg.Read(ref body.xunlei);
            }
            if (platformType.GetValue() == (int)PlatformType.PT_EFUN)
            {
                body.efun = new BODY.Efun();
                msg.Read(ref body.efun);
            }
            if (platformType.GetValue() == (int)PlatformType.PT_BAIDU)
            {
                body.baidu = new BODY.Baidu();
                msg.Read(ref body.baidu);
            }
            // This block reads the one body that ends in a WORD, channelID, after its userId
            // string.
            if (platformType.GetValue() == (int)PlatformType.PT_YUNYOUYOU)
            {
                body.yunyouyou = new BODY.YunYouYou();
                msg.Read(ref body.yunyouyou);
            }
            if (platformType.GetValue() == (int)PlatformType.PT_FACEBOOK)
            {
                body.facebook = new BODY.FaceBook();
                msg.Read(ref body.facebook);
            }
            if (platformType.GetValue() == (int)PlatformType.PT_PPS)
            {
                body.pps = new BODY.PPS();
                msg.Read(ref body.pps);
            }
            if (platformType.GetValue() == (int)PlatformType.PT_YYH)
            {
                body.yingyonghui = new BODY.YingYongHui();
                msg.Read(ref body.yingyonghui);
            }
            if (platformType.GetValue() == (int)PlatformType.PT_SANGMENHU)
            {
                body.sangmenhu = new BODY.SanGMenHu();
                msg.Read(ref body.sangmenhu);
            }
            if (platformType.GetValue() == (int)PlatformType.PT_SANQIWAN)
            {
                body.sanqiwan = new BODY.SanQiWan();
                msg.Read(ref body.sanqiwan);
            }
            if (platformType.GetValue() == (int)PlatformType.PT_SOHU)
            {
                body.sohu = new BODY.Sohu();
                msg.Read(ref body.sohu);
            }
            if (platformType.GetValue() == (int)PlatformType.PT_OUPENG)
            {
                body.oupeng = new BODY.OuPeng();
                msg.Read(ref body.oupeng);
            }
            if (platformType.GetValue() == (int)PlatformType.PT_WINNERMOBILEID)
            {
                body.winnermobileid = new BODY.WinnerMobileID();
                msg.Read(ref body.winnermobileid);
            }
            if (platformType.GetValue() == (int)PlatformType.PT_ANZHI)
            {
                body.anzhi = new BODY.AnZhi();
                msg.Read(ref body.anzhi);
            }
            if (platformType.GetValue() == (int)PlatformType.PT_ZHANGQU)
            {
                body.zhangqu = new BODY.ZhangQu();
                msg.Read(ref body.zhangqu);
            }
            if (platformType.GetValue() == (int)PlatformType.PT_PPZHUSHOU)
            {
                body.ppzhushou = new BODY.PPZhuShou();
                msg.Read(ref body.ppzhushou);
            }
            if (platformType.GetValue() == (int)PlatformType.PT_TONGBUTUI)
            {
                body.tongbutui = new BODY.TongBuTui();
                msg.Read(ref body.tongbutui);
            }
            if (platformType.GetValue() == (int)PlatformType.PT_YOUXIN)
            {
                body.youxin = new BODY.YouXin();
                msg.Read(ref body.youxin);
            }
            if (platformType.GetValue() == (int)PlatformType.PT_JIFENG)
            {
                body.jifeng = new BODY.JiFeng();
                msg.Read(ref body.jifeng);
            }
            if (platformType.GetValue() == (int)PlatformType.PT_FC_PORTAL)
            {
                // As with every other block, the body is created only here, so body.fcportal stays
                // as it was unless the type read names PT_FC_PORTAL.
                body.fcportal = new BODY.FCPortal();
                msg.Read(ref body.fcportal);
            }
            // Reached after every block, whatever the individual reads did.
            return true;
        }
        /// <summary>
        /// Builds a new instance, whose BODY starts with every field null, copies both header
        /// values, and then clones only the bodies that are set here. Absent bodies therefore stay
        /// null in the copy, and each present body in the copy is a new object built by that body's
        /// DeepClone.
        /// </summary>
        public PlatformValidateInfo DeepClone()
        {
            PlatformValidateInfo obj = new PlatformValidateInfo();
            // platformType is cloned along with the bodies, so the copy writes the same body
            // selection and reads it back the same way.
            obj.platformType = this.platformType.DeepClone();
            obj.reserved = this.reserved.DeepClone();
            if (body.selrivik != null) obj.body.selrivik = this.body.selrivik.DeepClone();
            if (body.ndcom != null) obj.body.ndcom = this.body.ndcom.DeepClone();
            if (body.uc != null) obj.body.uc = this.body.uc.DeepClone();
            if (body.dangle != null) obj.body.dangle = this.body.dangle.DeepClone();
            if (body.qihu != null) obj.body.qihu = this.body.qihu.DeepClone();
            if (body.migame != null) obj.body.migame = this.body.migame.DeepClone();
            if (body.sina != null) obj.body.sina = this.body.sina.DeepClone();
            if (body.wandoujia != null) obj.body.wandoujia = this.body.wandoujia.DeepClone();
            if (body.changwan != null) obj.body.changwan = this.body.changwan.DeepClone();
            if (body.youmi != null) obj.body.youmi = this.body.youmi.DeepClone();
            if (body.nearme != null) obj.body.nearme = this.body.nearme.DeepClone();
            if (body.xunlei != null) obj.body.xunlei = this.body.xunlei.DeepClone();
            if (body.efun != null) obj.body.efun = this.body.efun.DeepClone();
            if (body.baidu != null) obj.body.baidu = this.body.baidu.DeepClone();
            if (body.yunyouyou != null) obj.body.yunyouyou = this.body.yunyouyou.DeepClone();
            if (body.facebook != null) obj.body.facebook = this.body.facebook.DeepClone();
            if (body.pps != null) obj.body.pps = this.body.pps.DeepClone();
            if (body.yingyonghui != null) obj.body.yingyonghui = this.body.yingyonghui.DeepClone();
            if (body.sangmenhu != null) obj.body.sangmenhu = this.body.sangmenhu.DeepClone();
            if (body.sanqiwan != null) obj.body.sanqiwan = this.body.sanqiwan.DeepClone();
            if (body.sohu != null) obj.body.sohu = this.body.sohu.DeepClone();
            if (body.oupeng != null) obj.body.oupeng = this.body.oupeng.DeepClone();
            if (body.winnermobileid != null) obj.body.winnermobileid = this.body.winnermobileid.DeepClone();
            if (body.anzhi != null) obj.body.anzhi = this.body.anzhi.DeepClone();
            if (body.zhangqu != null) obj.body.zhangqu = this.body.zhangqu.DeepClone();
            if (body.ppzhushou != null) obj.body.ppzhushou = this.body.ppzhushou.DeepClone();
            if (body.tongbutui != null) obj.body.tongbutui = this.body.tongbutui.DeepClone();
            if (body.youxin != null) obj.body.youxin = this.body.youxin.DeepClone();
            if (body.jifeng != null) obj.body.jifeng = this.body.jifeng.DeepClone();
            // fcportal is the last field here and in WriteToMsg. A new platform needs a field in
            // BODY and a matching line in all three outer methods, placed in the same order.
            if (body.fcportal != null) obj.body.fcportal = this.body.fcportal.DeepClone();
            return obj;
        }
    };
}
