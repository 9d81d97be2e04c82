/*
 * Encodes one reward as a type byte followed by a body whose layout depends on that type. BODY
 * holds one nullable field per reward variant. ReadFromMsg reads the type first, then creates and
 * reads only the variant that value selects. WriteToMsg writes the type and then every variant
 * that is not null, and DeepClone copies the type and each non-null variant. Writer and reader
 * therefore agree only when exactly one variant is set and it is the one the type value selects.
 */
namespace inch.dramevo {
public class RewardContent: ProtocolBase
{
	/// <summary>
	/// Chooses the body on read: values 0 through 6 and 9 through 13 each map to one BODY variant
	/// in the branches of ReadFromMsg.
	/// </summary>
	public BYTE rewardType = new BYTE();
	/// <summary>
	/// Every variant starts null. One is filled in either by ReadFromMsg or by the caller before
	/// writing.
	/// </summary>
	public BODY body = new BODY();
	public RewardContent(){}
	
	public override void WriteToMsg(NetMsg msg)
	{
		// The type byte goes first because the reader needs it to decide which variant to read.
		msg.Write(this.rewardType);
		// Every non-null variant is written in field order with no marker of its own. If two
		// variants were set, extra bytes would follow the one the reader expects.
		if(this.body.diamond!=null){
		msg.Write(this.body.diamond);
		}
		if(this.body.crystal!=null){
		msg.Write(this.body.crystal);
		}
		if(this.body.gold!=null){
		msg.Write(this.body.gold);
		}
		if(this.body.item!=null){
		msg.Write(this.body.item);
		}
		if(this.body.hero!=null){
		msg.Write(this.body.hero);
		}
		if(this.body.exp!=null){
		msg.Write(this.body.exp);
		}
		if(this.body.shieldTime!=null){
		msg.Write(this.body.shieldTime);
		}
		// The None variant writes no bytes, so a type-9 reward appears on the wire as just its
		// type byte.
		if(this.body.none!=null){
		msg.Write(this.body.none);
		}
		if(this.body.buff!=null){
		msg.Write(this.body.buff);
		}
		if(this.body.confraternitySecretRuins!=null){
		msg.Write(this.body.confraternitySecretRuins);
		}
		if(this.body.wineRes!=null){
		msg.Write(this.body.wineRes);
		}
		if(this.body.pveStamina!=null){
		msg.Write(this.body.pveStamina);
		}
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		// The body is read only after the type byte, because that byte decides which branch below
		// runs.
		msg.Read(ref this.rewardType);
		// Each branch creates a fresh variant object and reads into it. The tests are separate
		// ifs, but at most one can match a given type value.
		if(this.rewardType.GetValue()==0 ){
		this.body.diamond = new BODY.Diamond();
		msg.Read(ref this.body.diamond);
		}
		if(this.rewardType.GetValue()==1 ){
		this.body.crystal = new BODY.Crystal();
		msg.Read(ref this.body.crystal);
		}
		if(this.rewardType.GetValue()==2 ){
		this.body.gold = new BODY.Gold();
		msg.Read(ref this.body.gold);
		}
		if(this.rewardType.GetValue()==3 ){
		this.body.item = new BODY.Item();
		msg.Read(ref this.body.item);
		}
		if(this.rewardType.GetValue()==4 ){
		this.body.hero = new BODY.Hero();
		msg.Read(ref this.body.hero);
		}
		if(this.rewardType.GetValue()==5 ){
		this.body.exp = new BODY.Exp();
		msg.Read(ref this.body.exp);
		}
		if(this.rewardType.GetValue()==6 ){
		this.body.shieldTime = new BODY.ShieldTime();
		msg.Read(ref this.body.shieldTime);
		}
		// Values 7 and 8, and any value above 13, match no branch. Only the type byte is consumed,
		// and every body field keeps whatever it held before the call.
		if(this.rewardType.GetValue()==9 ){
		this.body.none = new BODY.None();
		msg.Read(ref this.body.none);
		}
		if(this.rewardType.GetValue()==10 ){
		this.body.buff = new BODY.Buff();
		msg.Read(ref this.body.buff);
		}
		if(this.rewardType.GetValue()==11 ){
		this.body.confraternitySecretRuins = new BODY.ConfraternitySecretRuins();
		msg.Read(ref this.body.confraternitySecretRuins);
		}
		if(this.rewardType.GetValue()==12 ){
		this.body.wineRes = new BODY.WineRes();
		msg.Read(ref this.body.wineRes);
		}
		if(this.rewardType.GetValue()==13 ){
		this.body.pveStamina = new BODY.PveStamina();
		msg.Read(ref this.body.pveStamina);
		}
		// Returns true on every path, including type values that matched no branch.
		return true;
	}
	
	public RewardContent DeepClone()
	{
		RewardContent cloneObject = new RewardContent();
		cloneObject.rewardType = this.rewardType.DeepClone();
		// Only variants set on the source are cloned. The others stay null on the copy, since its
		// fresh BODY starts them that way.
		if(this.body.diamond!=null){
			cloneObject.body.diamond = this.body.diamond.DeepClone();
		}
		if(this.body.crystal!=null){
			cloneObject.body.crystal = this.body.crystal.DeepClone();
		}
		if(this.body.gold!=null){
			cloneObject.body.gold = this.body.gold.DeepClone();
		}
		if(this.body.item!=null){
			cloneObject.body.item = this.body.item.DeepClone();
		}
		if(this.body.hero!=null){
			cloneObject.body.hero = this.body.hero.DeepClone();
		}
		if(this.body.exp!=null){
			cloneObject.body.exp = this.body.exp.DeepClone();
		}
		if(this.body.shieldTime!=null){
			cloneObject.body.shieldTime = this.body.shieldTime.DeepClone();
		}
		if(this.body.none!=null){
			cloneObject.body.none = this.body.none.DeepClone();
		}
		if(this.body.buff!=null){
			cloneObject.body.buff = this.body.buff.DeepClone();
		}
		if(this.body.confraternitySecretRuins!=null){
			cloneObject.body.confraternitySecretRuins = this.body.confraternitySecretRuins.DeepClone();
		}
		if(this.body.wineRes!=null){
			cloneObject.body.wineRes = this.body.wineRes.DeepClone();
		}
		if(this.body.pveStamina!=null){
			cloneObject.body.pveStamina = this.body.pveStamina.DeepClone();
		}
		return cloneObject;
	}
/// <summary>
/// Holds one field per reward variant, all null by default. RewardContent treats whichever field is
/// non-null as the body to write or clone.
/// </summary>
public class BODY
{
	public Diamond diamond;
	public Crystal crystal;
	public Gold gold;
	public Item item;
	public Hero hero;
	public Exp exp;
	public ShieldTime shieldTime;
	public None none;
	public Buff buff;
	public ConfraternitySecretRuins confraternitySecretRuins;
	public WineRes wineRes;
	public PveStamina pveStamina;
	/// <summary>
	/// Each nested variant writes its fields in declaration order and reads them back in that same
	/// order, following the same rule as the outer message.
	/// </summary>
	public class Diamond: ProtocolBase
	{
		public DWORD count = new DWORD();
		public Diamond(){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.count);
		}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			// The variant's own fields are read only after base.ReadFromMsg succeeds. If it
			// returns false, nothing more is read here and false is passed back.
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref this.count);
			return true;
		}
		
		public Diamond DeepClone()
		{
			Diamond cloneObject = new Diamond();
			cloneObject.count = this.count.DeepClone();
			return cloneObject;
		}
	}	
	public class Crystal: ProtocolBase
	{
		public DWORD count = new DWORD();
		public Crystal(){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.count);
		}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref this.count);
			return true;
		}
		
		public Crystal DeepClone()
		{
			Crystal cloneObject = new Crystal();
			cloneObject.count = this.count.DeepClone();
			return cloneObject;
		}
	}	
	public class Gold: ProtocolBase
	{
		public DWORD count = new DWORD();
		public Gold(){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.count);
		}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref this.count);
			return true;
		}
		
		public Gold DeepClone()
		{
			Gold cloneObject = new Gold();
			cloneObject.count = this.count.DeepClone();
			return cloneObject;
		}
	}	
	public class Item: ProtocolBase
	{
		/// <summary>
		/// An item body is itemType as a DWORD followed by count as a WORD, in that order on both
		/// write and read.
		/// </summary>
		public DWORD itemType = new DWORD();
		public WORD count = new WORD();
		public Item(){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.itemType);
			msg.Write(this.count);
		}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref this.itemType);
			msg.Read(ref this.count);
			return true;
		}
		
		public Item DeepClone()
		{
			Item cloneObject = new Item();
			cloneObject.itemType = this.itemType.DeepClone();
			cloneObject.count = this.count.DeepClone();
			return cloneObject;
		}
	}	
	public class Hero: ProtocolBase
	{
		/// <summary>
		/// A hero body is heroType as a WORD followed by starLevel as a BYTE.
		/// </summary>
		public WORD heroType = new WORD();
		public BYTE starLevel = new BYTE();
		public Hero(){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.heroType);
			msg.Write(this.starLevel);
		}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref this.heroType);
			msg.Read(ref this.starLevel);
			return true;
		}
		
		public Hero DeepClone()
		{
			Hero cloneObject = new Hero();
			cloneObject.heroType = this.heroType.DeepClone();
			cloneObject.starLevel = this.starLevel.DeepClone();
			return cloneObject;
		}
	}	
	public class Exp: ProtocolBase
	{
		public DWORD count = new DWORD();
		public Exp(){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.count);
		}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref this.count);
			return true;
		}
		
		public Exp DeepClone()
		{
			Exp cloneObject = new Exp();
			cloneObject.count = this.count.DeepClone();
			return cloneObject;
		}
	}	
	public class ShieldTime: ProtocolBase
	{
		public DWORD count = new DWORD();
		public ShieldTime(){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.count);
		}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref this.count);
			return true;
		}
		
		public ShieldTime DeepClone()
		{
			ShieldTime cloneObject = new ShieldTime();
			cloneObject.count = this.count.DeepClone();
			return cloneObject;
		}
	}	
	/// <summary>
	/// None has no fields: its write emits nothing, and its read returns whatever base.ReadFromMsg
	/// returns.
	/// </summary>
	public class None: ProtocolBase
	{
		public None(){}
		
		public override void WriteToMsg(NetMsg msg)
		{
		}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			return true;
		}
		
		public None DeepClone()
		{
			None cloneObject = new None();
			return cloneObject;
		}
	}	
	/// <summary>
	/// A buff body is three values, read and written in this order: buffType as a BYTE, then
	/// buffValue and buffTime as DWORDs.
	/// </summary>
	public class Buff: ProtocolBase
	{
		public BYTE buffType = new BYTE();
		public DWORD buffValue = new DWORD();
		public DWORD buffTime = new DWORD();
		public Buff(){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.buffType);
			msg.Write(this.buffValue);
			msg.Write(this.buffTime);
		}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref this.buffType);
			msg.Read(ref this.buffValue);
			msg.Read(ref this.buffTime);
			return true;
		}
		
		public Buff DeepClone()
		{
			Buff cloneObject = new Buff();
			cloneObject.buffType = this.buffType.DeepClone();
			cloneObject.buffValue = this.buffValue.DeepClone();
			cloneObject.buffTime = this.buffTime.DeepClone();
			return cloneObject;
		}
	}	
	public class ConfraternitySecretRuins: ProtocolBase
	{
		public BYTE type = new BYTE();
		public ConfraternitySecretRuins(){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.type);
		}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref this.type);
			return true;
		}
		
		public ConfraternitySecretRuins DeepClone()
		{
			ConfraternitySecretRuins cloneObject = new ConfraternitySecretRuins();
			cloneObject.type = this.type.DeepClone();
			return cloneObject;
		}
	}	
	public class WineRes: ProtocolBase
	{
		public DWORD count = new DWORD();
		public WineRes(){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.count);
		}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref this.count);
			return true;
		}
		
		public WineRes DeepClone()
		{
			WineRes cloneObject = new WineRes();
			cloneObject.count = this.count.DeepClone();
			return cloneObject;
		}
	}	
	/// <summary>
	/// The PVE stamina body holds a single DWORD named stamina, laid out the same way as the
	/// single-count variants.
	/// </summary>
	public class PveStamina: ProtocolBase
	{
		public DWORD stamina = new DWORD();
		public PveStamina(){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.stamina);
		}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref this.stamina);
			return true;
		}
		
		public PveStamina DeepClone()
		{
			PveStamina cloneObject = new PveStamina();
			cloneObject.stamina = this.stamina.DeepClone();
			return cloneObject;
		}
	}	
}
};
}
