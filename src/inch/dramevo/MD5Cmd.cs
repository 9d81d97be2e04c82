/*
 * Declares size constants, typed value wrappers and wire records used to identify and describe
 * data dictionaries. Each wrapper subclasses a base type (BYTE, DWORD, ProtoString or
 * ProtoTinyBinary) and adds a DeepClone that returns its own type. This lets record fields keep
 * their declared type when copied. The records build on a DictID, made of a type and an index, and
 * attach a file name and MD5 string, a compression figure or a use count to it. Every record
 * writes and reads its fields in one fixed order.
 */
namespace inch.dramevo
{
	/// <summary>
	/// Each length is exposed as the const field value of its own class, read as
	/// DICT_FILENAME_LENGTH.value and so on.
	/// </summary>
	public class DICT_FILENAME_LENGTH
	{
		public const int value = 36;
	};
	public class DICT_CONTENT_LENGTH
	{
		public const int value = 2000;
	};
	public class MSG_CONTENT_LENGTH
	{
		public const int value = 8000;
	};
	public class DictType : BYTE
	{
		/// <summary>
		/// Copies through SetValue(GetValue()) onto a new DictType, so the result stays a DictType
		/// rather than a plain BYTE. The wrappers below all follow the same pattern.
		/// </summary>
		public DictType DeepClone()
		{
			DictType v = new DictType();
			v.SetValue(GetValue());
			return v;
		}
	};
	public class DictIndex : DWORD
	{
		public DictIndex DeepClone()
		{
			DictIndex v = new DictIndex();
			v.SetValue(GetValue());
			return v;
		}
	};
	public class DictFileName : ProtoString
	{
		public DictFileName DeepClone()
		{
			DictFileName v = new DictFileName();
			v.SetValue(GetValue());
			return v;
		}
	};
	public class MD5Value : ProtoString
	{
		public MD5Value DeepClone()
		{
			MD5Value v = new MD5Value();
			v.SetValue(GetValue());
			return v;
		}
	};
	public class DictPath : ProtoString
	{
		public DictPath DeepClone()
		{
			DictPath v = new DictPath();
			v.SetValue(GetValue());
			return v;
		}
	};
	/// <summary>
	/// The two binary wrappers derive from ProtoTinyBinary, while the file name, MD5 and path
	/// wrappers derive from ProtoString.
	/// </summary>
	public class DictContent : ProtoTinyBinary
	{
		public DictContent DeepClone()
		{
			DictContent v = new DictContent();
			v.SetValue(GetValue());
			return v;
		}
	};
	public class MsgContent : ProtoTinyBinary
	{
		public MsgContent DeepClone()
		{
			MsgContent v = new MsgContent();
			v.SetValue(GetValue());
			return v;
		}
	};
	public class DictID : ProtocolBase
	{
		public DictID(){}

		/// <summary>
		/// A DictID goes on the wire as its type followed by its index. DictInfo, DictBreif and
		/// DictInUseInfo embed it whole at their start, so changing this layout changes theirs too.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DictType>(type);
			msg.Write<DictIndex>(index);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DictType>(ref type);
			msg.Read<DictIndex>(ref index);
			return true;
		}

		public DictID DeepClone()
		{
			DictID v = new DictID();
			v.type = this.type.DeepClone();
			v.index = this.index.DeepClone();
			return v;
		}

		public DictType type = new DictType();
		public DictIndex index = new DictIndex();
	};
	/** 
	* @brief 统一的字典聚合，客户端程序应该从文件
	加载这些原始数据
	*/
	public class DictInfo : ProtocolBase
	{
		public DictInfo(){}

		/// <summary>
		/// Order is id, file name, then MD5 string. The id expands to the type and index written by
		/// DictID.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DictID>(id);
			msg.Write<DictFileName>(file);
			msg.Write<MD5String>(md5Str);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DictID>(ref id);
			msg.Read<DictFileName>(ref file);
			msg.Read<MD5String>(ref md5Str);
			return true;
		}

		public DictInfo DeepClone()
		{
			DictInfo v = new DictInfo();
			v.id = this.id.DeepClone();
			v.file = this.file.DeepClone();
			v.md5Str = this.md5Str.DeepClone();
			return v;
		}

		public DictID id = new DictID();
		public DictFileName file = new DictFileName();
		public MD5String md5Str = new MD5String();
	};
	/** 
	* @brief 不能动态改变的字典聚合
	*/
	public class FixedDictInfo : ProtocolBase
	{
		public FixedDictInfo(){}

		/// <summary>
		/// Same shape as DictInfo except the leading id is a bare DictIndex. The type part is
		/// absent, so a message in this layout cannot be read with DictInfo's reader or the
		/// reverse.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DictIndex>(id);
			msg.Write<DictFileName>(file);
			msg.Write<MD5String>(md5Str);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DictIndex>(ref id);
			msg.Read<DictFileName>(ref file);
			msg.Read<MD5String>(ref md5Str);
			return true;
		}

		public FixedDictInfo DeepClone()
		{
			FixedDictInfo v = new FixedDictInfo();
			v.id = this.id.DeepClone();
			v.file = this.file.DeepClone();
			v.md5Str = this.md5Str.DeepClone();
			return v;
		}

		public DictIndex id = new DictIndex();
		public DictFileName file = new DictFileName();
		public MD5String md5Str = new MD5String();
	};
	/** 
	* @brief 字典信息的摘要
	*/
	public class DictBreif : ProtocolBase
	{
		public DictBreif(){}

		/// <summary>
		/// The id is followed by compressRate, written as a Long.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DictID>(id);
			msg.Write<Long>(compressRate);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DictID>(ref id);
			msg.Read<Long>(ref compressRate);
			return true;
		}

		public DictBreif DeepClone()
		{
			DictBreif v = new DictBreif();
			v.id = this.id.DeepClone();
			v.compressRate = this.compressRate.DeepClone();
			return v;
		}

		public DictID id = new DictID();
		public Long compressRate = new Long();
	};
	/** 
	* @brief 字典信息的引用信息
	*/
	public class DictInUseInfo : ProtocolBase
	{
		public DictInUseInfo(){}

		/// <summary>
		/// The id is followed by the DWORD useCount.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DictID>(id);
			msg.Write<DWORD>(useCount);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DictID>(ref id);
			msg.Read<DWORD>(ref useCount);
			return true;
		}

		public DictInUseInfo DeepClone()
		{
			DictInUseInfo v = new DictInUseInfo();
			v.id = this.id.DeepClone();
			v.useCount = this.useCount.DeepClone();
			return v;
		}

		public DictID id = new DictID();
		public DWORD useCount = new DWORD();
	};
}
