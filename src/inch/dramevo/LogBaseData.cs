/*
 * Collects client environment details (address, device model, OS name and version, hardware
 * address, device id, channel and app version) as eight ProtoString fields. They are written, read
 * and deep-cloned in the same fixed order, so the receiver assigns each string by position alone.
 */
namespace inch.dramevo
{
	public class LogBaseData : ProtocolBase
	{
		public ProtoString ip = new ProtoString();
		public ProtoString device_model = new ProtoString();
		public ProtoString os_name = new ProtoString();
		public ProtoString os_ver = new ProtoString();
		public ProtoString mac_addr = new ProtoString();
		public ProtoString udid = new ProtoString();
		public ProtoString app_channel = new ProtoString();
		public ProtoString app_ver = new ProtoString();

		public LogBaseData()
		{
		}

		/// <summary>
		/// All eight fields are strings, so a reorder here would not make decoding fail; it would
		/// simply land, for example, os_ver in os_name on the reading side.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)	
		{
			msg.Write(ip);
			msg.Write(device_model);
			msg.Write(os_name);
			msg.Write(os_ver);
			msg.Write(mac_addr);
			msg.Write(udid);
			msg.Write(app_channel);
			msg.Write(app_ver);
			return ;
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref ip);
			msg.Read(ref device_model);
			msg.Read(ref os_name);
			msg.Read(ref os_ver);
			msg.Read(ref mac_addr);
			msg.Read(ref udid);
			msg.Read(ref app_channel);
			msg.Read(ref app_ver);
			return true;
		}

		public LogBaseData DeepClone()
		{
			LogBaseData other = new LogBaseData();
			other.ip = ip.DeepClone();
			other.device_model = device_model.DeepClone();
			other.os_name = os_name.DeepClone();
			other.os_ver = os_ver.DeepClone();
			other.mac_addr = mac_addr.DeepClone();
			other.udid = udid.DeepClone();
			other.app_channel = app_channel.DeepClone();
			other.app_ver = app_ver.DeepClone();
			return other;
		}

	}
}
