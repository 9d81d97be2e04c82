namespace inch.dramevo
{
	/// <summary>
	/// Longer unit list adding Boss, Stronghold and ChaosClone. It matches UnitsTypeEnum only from
	/// 0 to 27; 28 is named Gate here, Door there. UnitsType_Num is 32 here, so loops or arrays
	/// sized with it cover three more types than the other enum allows.
	/// </summary>
	public enum UnitsType_Enum
	{
		UnitsType_None			            = 0,	
		UnitsType_Crusader		            = 1,   
		UnitsType_Berserker		            = 2,   
		UnitsType_Musketeer		            = 3,	
		UnitsType_Wizard		            = 4,   
		UnitsType_Cleric		            = 5,	
		UnitsType_Gyrocopte		            = 6,   
		UnitsType_Catapult		            = 7,    
		UnitsType_Titan			            = 8,    	
		UnitsType_Magon			            = 9,   
		UnitsType_Peng              		= 10,   
		UnitsType_Hero  		            = 11,	
		UnitsType_Wall  		            = 12,    
		UnitsType_CrossbowTower				= 13, 
		UnitsType_AirTower      		    = 14,    
		UnitsType_SniperTower	        	= 15,    
		UnitsType_AtomTower				    = 16,  
		UnitsType_DefenceFlag	            = 17,    
		UnitsType_MineTrap	                = 18,    
		UnitsType_ShockTrap			        = 19,       
		UnitsType_TrackTrap		            = 20,    
		UnitsType_AcidTrap				    = 21,    	    
		UnitsType_ElectricityTrap		    = 22,  
		UnitsType_PengBall                  = 23,
		UnitsType_BlockTree                 = 24,        
		UnitsType_MagicCircle               = 25,        
		UnitsType_Treant                    = 26,        
		UnitsType_Pumpkin                   = 27,        
		UnitsType_Gate                      = 28,        
		UnitsType_Boss               		= 29,        
		UnitsType_Stronghold                = 30,        
		UnitsType_ChaosClone                = 31,        
		/// <summary>
		/// Bounds of the unit ranges that callers test with &gt;= and &lt;=: the defensive buildings
		/// (wall to defence flag), the traps, and the workshop-to-tower range of defenders that a
		/// battle does not need destroyed (wall to atom tower).
		/// </summary>
		DefBuilding_Start                   = UnitsType_Wall,
		DefBuilding_End                     = UnitsType_DefenceFlag,
		Trap_Start                          = UnitsType_MineTrap,
		Trap_End                            = UnitsType_ElectricityTrap,
		UnitsType_WorkShop                  = UnitsType_Wall,
		UnitsType_Tower                     = UnitsType_AtomTower,
		/// <summary>
		/// Count of the entries above and not a unit; new entries go before it.
		/// </summary>
		UnitsType_Num			            = 32,
	};
}
