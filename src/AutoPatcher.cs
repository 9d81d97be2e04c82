using System;
using System.Threading;
using System.IO;
#if UNITY_EDITOR || UNITY_ANDROID || UNITY_IOS
using System.Net;
#else
using System.Net;
#endif

public class AutoPatcher {

	public delegate void DL_Progress_Handle(long downloadedbytes,long totalBytes);
	public DL_Progress_Handle DL_Progress_Change;

	public delegate void DL_Event_Handle(bool flag);
	public DL_Event_Handle DL_Downloaded;
	public DL_Event_Handle DL_Unpacked;
	public DL_Event_Handle DL_Done;

	long m_TotalBytes = 0;
	long m_DownloadedByte
	{
		set
		{
			if(_downloadedBytes != value){
	   			_downloadedBytes = value;
				if(DL_Progress_Change!=null){
					DL_Progress_Change(value,m_TotalBytes);
				}
			}
			
		}
		get
		{
			return _downloadedBytes;
		}
	}
	long _downloadedBytes = 0;


	Thread _thread;

	public void StartNewTask(string URL)
	{
		_thread = new Thread(new ParameterizedThreadStart(autopatch));
		_thread.Start(URL);
	}
	
	void autopatch(object param)
	{
		string URL = param as string;
		//Download
		bool flag = DownloadFile(URL,Patcher.localPatchFile);
		if(DL_Downloaded!=null){
			DL_Downloaded(flag);
		}
		if(!flag) return;

		if(Directory.Exists(Patcher.localPatchUncompressRoot))
		{
			Directory.Delete(Patcher.localPatchUncompressRoot,true);
		}		
		//Unpack
		flag = PatchUnpacker.Unpack(Patcher.localPatchFile,Patcher.localPatchUncompressRoot);
		if(DL_Unpacked!=null){
			DL_Unpacked(flag);
		}
		if(!flag) return;
		flag = Patcher.Apply();

		if(DL_Done!=null){
			DL_Done(flag);
		}
	}	
	
	bool DownloadFile(string URL, string filename) 
	{
		try
		{
			HttpWebRequest Myrq = (HttpWebRequest) WebRequest.Create(URL);    
			using (HttpWebResponse myrp = (HttpWebResponse) Myrq.GetResponse())
			using (Stream st = myrp.GetResponseStream())
			using (Stream so = new FileStream(filename, FileMode.Create))
			{
			m_TotalBytes = myrp.ContentLength;
			m_DownloadedByte = 0;
			byte[] by = new byte[1024];


			int osize = st.Read(by, 0, (int)by.Length);
			while (osize > 0) 
			{
				m_DownloadedByte = osize+m_DownloadedByte;
				so.Write(by, 0, osize);
				osize = st.Read(by, 0, (int)by.Length);
			}
			so.Close();
			st.Close();
			return true;
			}
		}
		catch (Exception e) 
		{
			UnityEngine.Debug.Log(e.Message);
		}
		return false;
	}
	public void Close(){
		DL_Progress_Change = null;
	}
}
