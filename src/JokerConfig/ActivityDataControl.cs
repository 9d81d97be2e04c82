/*
 * Keeps the local ActivityInfo.dat in step with the server. CheckVersion either seeds the file
 * from the bundled copy or sends the local file's MD5. A download then runs through static state:
 * Init sets the expected size and hash, Load gathers chunks until that size is reached, and Save
 * checks the hash, writes the file and resets the ActivityInfo reader.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using inch.dramevo;
using JokerConfig;

namespace JokerConfig
{
    public class ActivityDataControl
    {
        /// <summary>
        /// Full path of the local data file under Patcher.localDataRoot.
        /// </summary>
        public readonly static string datFilePath = Path.Combine(Patcher.localDataRoot, "ActivityData/ActivityInfo.dat");
        public const string fileName = "ActivityInfo.dat";

        public ActivityDataControl()
        {
        }

        /// <summary>
        /// The expected total byte count and MD5 are set by Init and read by Load and Save.
        /// </summary>
        static int count = 0;
        static string md5 = string.Empty;

        /// <summary>
        /// With no local file, only copies the bundled file (through WWW from the Android package,
        /// as a file elsewhere) and sends no hash; otherwise sends the local file's MD5 for the
        /// server to compare.
        /// </summary>
        public static void CheckVersion()
        {
            if (!File.Exists(datFilePath))
            {
                #region First Copy data

                string temp = Path.Combine(Application.streamingAssetsPath, "Config/" + fileName);
                string directory = Path.GetDirectoryName(datFilePath);
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }
                if (temp.StartsWith("jar:"))
                {
                    WWW www = new WWW(temp);
                    // This spins until the request finishes, so the calling thread is blocked for
                    // the whole read.
                    while (!www.isDone) { }
                    // On a WWW error nothing is written and no hash is sent.
                    if (string.IsNullOrEmpty(www.error))
                    {
                        byte[] data = www.bytes;
                        FileStream stream = null;
                        try
                        {
                            stream = File.Create(datFilePath);
                            stream.Write(data, 0, data.Length);
                        }
                        catch (Exception e)
                        {
                            Debug.Log(e.Message);
                        }
                        finally
                        {
                            if (stream != null)
                            {
                                stream.Close();
                            }
                        }
                    }
                    www.Dispose();
                    www = null;
                }
                else
                {
                    File.Copy(temp, datFilePath);
                }
                #endregion
            }
            else
            {
                byte[] bytes = File.ReadAllBytes(datFilePath);
                // This local md5 hides the static field, so sending a version check leaves the
                // stored download hash unchanged.
                string md5 = GameHelper.GetMd5Hash(bytes);
                Message.Message_Activity.CheckActivityVer(md5);
            }
        }

        /// <summary>
        /// Set by Init and cleared by Save, so an Init that arrives while a transfer is in progress
        /// is ignored.
        /// </summary>
        private static bool isLoadingData = false;
        private static List<byte> smData = null;

        /// <summary>
        /// Init must run before Load, because smData is created here. A buffer left from an earlier
        /// transfer is cleared rather than replaced.
        /// </summary>
        public static void Init(int byteCounts, string MD5)
        {
            if (isLoadingData)
            {
                return;
            }
            isLoadingData = true;
            count = byteCounts;
            md5 = MD5;
            if (smData != null) {
                smData.Clear();
            }
            else
            {
                smData = new List<byte>(byteCounts);
            }
        }

        /// <summary>
        /// Save runs only when the gathered length equals count exactly; chunks that overshoot it
        /// never trigger a save.
        /// </summary>
        public static void Load(byte[] data)
        {
            smData.AddRange(data);
            if (smData.Count == count)
            {
                Save();
            }
        }

        /// <summary>
        /// The old file is deleted before the hash is checked, so a mismatch or an exception leaves
        /// no local file.
        /// </summary>
        public static void Save()
        {
            isLoadingData = false;
            Stream outStream = null;
            try
            {
                if (File.Exists(datFilePath))
                {
                    File.Delete(datFilePath);
                }
                byte[] bytes = smData.ToArray();
                //Mind the MD5 Hash 
                string hash = GameHelper.GetMd5Hash(bytes);
                // On a mismatch the method returns without writing; isLoadingData is already
                // false, so a new Init is accepted.
                if (!VerifyMd5(hash, md5))
                {
                    return;
                }
                outStream = File.Create(datFilePath);
                outStream.Write(bytes, 0, smData.Count);
                outStream.Flush();
                outStream.Close();
                // The reader is reset only after a successful write.
                ResetData();
            }
            catch (Exception) {
                // Exceptions are swallowed; the finally block still closes the stream.
                return;
            }
            finally
            {
                if (outStream != null)
                {
                    outStream.Close();
                }
            }
        }

        /// <summary>
        /// The comparison ignores case, so "ab12" and "AB12" match.
        /// </summary>
        static bool VerifyMd5(string md5old, string md5new)
        {
            md5old = md5old.ToUpper();
            md5new = md5new.ToUpper();
            return md5old.Equals(md5new);
        }

        public static void ResetData()
        {
            DataReaderClassEx<ActivityInfo, ActivityInfo_Reader>.getInstance().Reset();
        }
    }
}
