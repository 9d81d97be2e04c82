namespace inch.dramevo
{
	/// <summary>
	/// One language the client offers: the name's text id in String_Interface, its code (the
	/// suffix of the text tables), the font to load, and whether it is offered and the default.
	/// </summary>
	public class LanguageInfo : ProtocolBase
	{
		public WORD id = new WORD();
		public DWORD nameId = new DWORD();
		public ProtoString code = new ProtoString();
		public ProtoString fontPath = new ProtoString();
		public BYTE isAvailable = new BYTE();
		public BYTE isDefault = new BYTE();

		public LanguageInfo() : base()
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<WORD>(id);
			msg.Write<DWORD>(nameId);
			msg.Write<ProtoString>(code);
			msg.Write<ProtoString>(fontPath);
			msg.Write<BYTE>(isAvailable);
			msg.Write<BYTE>(isDefault);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<WORD>(ref id);
			msg.Read<DWORD>(ref nameId);
			msg.Read<ProtoString>(ref code);
			msg.Read<ProtoString>(ref fontPath);
			msg.Read<BYTE>(ref isAvailable);
			msg.Read<BYTE>(ref isDefault);
			return true;
		}
	}
}
