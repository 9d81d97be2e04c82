/*
 * Fetches announcement text over HTTP and shows each announcement at most once in a notice panel
 * that is created on first use. The first response line becomes the title and the rest the
 * content. Content that starts with "[picture]" names an image path and an optional version. That
 * image is read from a local cache when the stored version matches; otherwise it is downloaded by
 * a coroutine, shown, and written back to the cache. The outer announcement must be fetched with
 * ReqContent before ShowOutterAnnouncement; the inner one is fetched when it is shown.
 */
using System;
using System.IO;
using System.Net;
using System.Collections;
using UnityEngine;

public class Announcement
{
    /// <summary>
    /// While this stays null, ReqContent fetches nothing, so ShowOutterAnnouncement finds no data
    /// and shows nothing.
    /// </summary>
    public static string OutterUrl = null;
    /// <summary>
    /// On the first ShowInnerAnnouncement call a channel suffix may be appended here; later calls
    /// skip the fetch, so the suffix is added at most once.
    /// </summary>
    public static string InnerUrl;

    /// <summary>
    /// Each flag is set after the first show attempt even when the fetch gave null, so a failed
    /// announcement is neither retried nor shown later in the process.
    /// </summary>
    private static bool outterHasShown = false;
    private static bool innerHasShown = false;

    private static AnnouncementData outterAnnouncement;
    private static AnnouncementData innerAnnouncement;

    private static GameObject mNoticeUI = null;
    /// <summary>
    /// Every UI call below goes through this property, so the notice panel is created the first
    /// time an announcement is actually displayed.
    /// </summary>
    private static GameObject NoticeUI
    {
        get
        {
            if( mNoticeUI == null )
            {
                mNoticeUI = UI_Manager.getInstance().Create_Notice();
            }
            return mNoticeUI;
        }
    }

    private class AnnouncementData
    {
        public string title;
        public string content;
    }

    /// <summary>
    /// Blocks the calling thread until the HTTP request finishes or fails.
    /// </summary>
    public static void ReqContent()
    {
        if (OutterUrl != null)
        {
            GetContent(OutterUrl, out outterAnnouncement);
        }
    }

    public static void ShowOutterAnnouncement()
    {
        if (!outterHasShown)
        {
            ShowAnnouncementUI(outterAnnouncement);
            outterHasShown = true;
        }
    }

    public static void ShowInnerAnnouncement()
    {
        if (!innerHasShown)
        {
            if (InnerUrl != null)
            {
                string channel = FCSDK.Instance.GetNetEaseChannel();
                if (!string.IsNullOrEmpty(channel))
                {
                    // For example, InnerUrl "notice" with channel "abc" becomes "notice_abc".
                    InnerUrl = InnerUrl + "_" +channel;
                }
                GetContent(InnerUrl, out innerAnnouncement);
            }
            ShowAnnouncementUI(innerAnnouncement);
            innerHasShown = true;
        }
    }

    /// <summary>
    /// Null data shows nothing. Otherwise it sets the title, then shows either a picture or the raw
    /// untrimmed content as text.
    /// </summary>
    private static void ShowAnnouncementUI(AnnouncementData data)
    {
        if (data==null)
        {
            return;
        }
        UI_Notice_Manager.Display(NoticeUI);
        UI_Notice_Manager.SetNoticeLabel_Title(NoticeUI, data.title);

        string content = data.content.Trim();

        if (content.StartsWith("[picture]"))
        {
            // Drops the nine-character "[picture]" tag. For example, " res/pic.png v2" splits on
            // spaces, skipping empty tokens, to url "res/pic.png" and ver "v2"; tokens after the
            // second are ignored.
            string key = content.Substring(9);
            string[] parts = key.Split(new char[] { ' ' });
            string url = null;
            string ver = null;
            int i = 0;
            foreach (string part in parts)
            {
                if (string.IsNullOrEmpty(part))
                {
                    continue;
                }

                // i advances only for non-empty tokens, so repeated spaces do not shift which
                // token becomes the url or version.
                switch (i++)
                {
                    case 0:
                        url = part;
                        break;
                    case 1:
                        ver = part;
                        break;
                }
            }
            if (url != null)
            {
                UI_Notice_Manager.SetTextNoticeMode(NoticeUI, false);
                string cacheFile, verFile;
                if (ComposeCacheFullPath(url, out cacheFile, out verFile))
                {
                    if (File.Exists(cacheFile))
                    {
                        int w = 1;
                        int h = 1;
                        string localVer = null;

                        if (File.Exists(verFile))
                        {
                            // Expects the three-line layout that NoticePictureDLCoroutine writes:
                            // version, then width, then height.
                            StreamReader sr = File.OpenText(verFile);
                            localVer = sr.ReadLine();
                            w = int.Parse(sr.ReadLine());
                            h = int.Parse(sr.ReadLine());
                            sr.Close();
                        }

                        // When no version token was given and no version file exists, both values
                        // are null and the cached image is used.
                        if (ver == localVer)
                        {
                            FileStream fs = File.OpenRead(cacheFile);
                            int fileLen = (int)(fs.Length);
                            byte[] bytes = new byte[fileLen];
                            fs.Read(bytes, 0, fileLen);
                            fs.Close();
                            // The width and height are only initial values, since LoadImage
                            // resizes the texture to the decoded image.
                            Texture2D tex = new Texture2D(w, h);
                            tex.LoadImage(bytes);
                            UI_Notice_Manager.SetNoticePicture(NoticeUI, tex);
                            return;
                        }

                    }

                    // Clears any earlier picture while the download runs asynchronously on
                    // GameManager._GMgr.
                    UI_Notice_Manager.SetNoticePicture(NoticeUI, null);
                    GameManager._GMgr.StartCoroutine(NoticePictureDLCoroutine(url, ver));
                }
                return;
            }
        }
        UI_Notice_Manager.SetTextNoticeMode(NoticeUI, true);
        UI_Notice_Manager.SetNoticeLabel_Info(NoticeUI, data.content);
    }

    /// <summary>
    /// Derives both cache paths from the text after the last "/". For example, "res/pic.png" gives
    /// pic.png.nc for the image bytes and pic.png.nv for the version file under the temporary cache
    /// path. A path with no slash, or only a leading one, returns false with both paths null.
    /// </summary>
    private static bool ComposeCacheFullPath(string inputUrl, out string cacheFile, out string verFile)
    {
        cacheFile = null;
        verFile = null;
        if (inputUrl != null)
        {
            int index = inputUrl.LastIndexOf("/");
            if (index > 0)
            {
                string fileName = inputUrl.Substring(index + 1);
                cacheFile = Path.Combine(Application.temporaryCachePath, fileName + ".nc");
                verFile = Path.Combine(Application.temporaryCachePath, fileName + ".nv");
                return true;
            }
        }
        return false;
    }

    private static IEnumerator NoticePictureDLCoroutine(string url, string ver)
    {
        // If the download fails, the panel keeps the empty picture set before this coroutine
        // started.
        WWW www = new WWW(url);
        yield return www;
        if (string.IsNullOrEmpty(www.error))
        {
            Texture2D tex = www.texture;
            // Reading NoticeUI here creates the panel if it was never made, and the picture is
            // applied only while the panel is still active.
            if (NoticeUI != null && NoticeUI.activeSelf)
            {
                UI_Notice_Manager.SetNoticePicture(NoticeUI, tex);
            }

            string cachefile, versionfile;

            if (ComposeCacheFullPath(url, out cachefile, out versionfile))
            {
                FileStream fs = null;
                StreamWriter sw = null;
                try
                {
                    // The image file is written before the version file, so the cache hit check in
                    // ShowAnnouncementUI never sees a version without its image.
                    fs = File.Open(cachefile, FileMode.Create);
                    fs.Write(www.bytes, 0, www.bytes.Length);
                    fs.Close();

                    sw = File.CreateText(versionfile);
                    sw.WriteLine(ver);
                    sw.WriteLine(tex.width);
                    sw.WriteLine(tex.height);
                    sw.Close();
                }
                catch (IOException)
                {
                }
                finally
                {
                    if (fs != null)
                    {
                        fs.Close();
                    }
                    if (sw != null)
                    {
                        sw.Close();
                    }
                }
            }
        }
        www.Dispose();
    }

    /// <summary>
    /// Performs a blocking request and reads the body as UTF-8. Any exception is swallowed. A
    /// failure before reading leaves announcement null, while a failure during reading can leave it
    /// non-null with fields unset.
    /// </summary>
    private static void GetContent(string url, out AnnouncementData announcement)
    {
        announcement = null;
        HttpWebRequest req;
        HttpWebResponse resp = null;
        Stream respStream = null;
        StreamReader reader = null;
        StringReader sreader = null;

        try
        {
            req = (HttpWebRequest)WebRequest.Create(url);
            req.MaximumAutomaticRedirections = 4;
            req.MaximumResponseHeadersLength = 4;
            // Get credentials from System.Net.CredentialCache and set them in
            // the request.
            req.Credentials = CredentialCache.DefaultCredentials;
            // Get response  
            resp = (HttpWebResponse)req.GetResponse();
            // Get the response stream  
            respStream = resp.GetResponseStream();
            reader = new StreamReader(respStream, System.Text.Encoding.UTF8);
            // Read whole respStream response.
            announcement = new AnnouncementData();
            // The title is the first line and the content is the rest of the body; an empty body
            // gives a null title and empty content.
            announcement.title = reader.ReadLine();
            announcement.content = reader.ReadToEnd();

            // close everything  
            reader.Close();
            respStream.Close();
            resp.Close();
        }
        catch (Exception)
        {
        }
        finally
        {
            if (reader != null)
            {
                reader.Close();
            }
            if (respStream != null)
            {
                respStream.Close();
            }
            if (resp != null)
            {
                resp.Close();
            }
            if (sreader != null)
            {
                sreader.Close();
            }
        }
    }
}
