/*
 * Defines a request with no fields and a reply carrying a Hero record followed by two DWORD
 * values, HeroPower and Score. The request's ReadFromMsg only runs the base read before
 * dispatching. The reply reads its three fields in write order first. Both DeepClone methods build
 * fresh instances.
 */
namespace inch.dramevo
{
	public class P_CZ_WatchColonizedHero_Req : ProtocolBase
	{
		public const ushort PROTO_ID = 163;
		
		public P_CZ_WatchColonizedHero_Req()
			:base (163, false)
		{
		}
		
		/// <summary>
		/// No fields, so WriteToMsg writes nothing.
		/// </summary>
		public override void WriteToMsg (NetMsg msg)
		{
		}
		
		public override bool ReadFromMsg (NetMsg msg)
		{
			if (!(base.ReadFromMsg (msg))) {
				return false;
			}
			
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_CZ_WatchColonizedHero_Req DeepClone()
		{
			P_CZ_WatchColonizedHero_Req newObj = new P_CZ_WatchColonizedHero_Req ();
			return newObj;
		}
	}

	public class P_ZC_WatchColonizedHero_Ack : ProtocolBase
	{
		public const ushort PROTO_ID = 536;
		public Hero enemyHeroInfo = new Hero (); 
		public DWORD HeroPower = new DWORD (); 
		public DWORD Score = new DWORD (); 
		
		public P_ZC_WatchColonizedHero_Ack()
			:base (536, false)
		{
		}
		
		public override void WriteToMsg (NetMsg msg)
		{
			msg.Write (enemyHeroInfo);
			msg.Write (HeroPower);
			msg.Write (Score);
		}
		
		public override bool ReadFromMsg (NetMsg msg)
		{
			if (!(base.ReadFromMsg (msg))) {
				return false;
			}
			
			// Reads in the order WriteToMsg uses: enemyHeroInfo, HeroPower, Score. HeroPower and
			// Score are both DWORD, so swapping them would still compile and silently exchange
			// their values.
			msg.Read (ref enemyHeroInfo);
			msg.Read (ref HeroPower);
			msg.Read (ref Score);
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_ZC_WatchColonizedHero_Ack DeepClone()
		{
			P_ZC_WatchColonizedHero_Ack newObj = new P_ZC_WatchColonizedHero_Ack ();
			newObj.enemyHeroInfo = this.enemyHeroInfo.DeepClone();
			newObj.HeroPower = this.HeroPower.DeepClone();
			newObj.Score = this.Score.DeepClone();
			return newObj;
		}
	}

}
