/*
 * Defines three message-serializable records for unit data: a per-level value block, a general
 * unit description, and a unit that carries a list of per-level blocks. Each type has a WriteToMsg
 * and a ReadFromMsg that handle the same fields in the same order, and that shared order is what
 * defines the layout. Each also has a DeepClone that builds a fresh instance from per-field
 * clones. UnitExclusiveInfo nests UnitBaseLvInfo: it reads each element from the message after a
 * one-byte count and calls that element's DeepClone. Any field that is added, removed or reordered
 * must be changed the same way in both serialization methods.
 */
#pragma warning disable 1591
using System.Collections.Generic;

#region 策划表的数据结构 CommonStructData
namespace inch.dramevo
{
     /// <summary>
     /// A flat block of thirteen values with no nested lists. UnitExclusiveInfo.lvInfos holds a
     /// sequence of these, one per element counted in the message.
     /// </summary>
     public class UnitBaseLvInfo : ProtocolBase
    {
        public WORD id = new WORD();         // 英雄唯一ID
        public DWORD power = new DWORD();          // 战斗力
        /// <summary>
        /// minRadLE and maxRadLE share a type. Swapping their order in only one of WriteToMsg or
        /// ReadFromMsg would raise no error; it would silently exchange the two values.
        /// </summary>
        public RadiusOfView minRadLE = new RadiusOfView();        // 低品质视野大小
        public RadiusOfView maxRadLE = new RadiusOfView();        // 高品质视野大小
        public MoveSpeed moveSpeed = new MoveSpeed();        // 移动速度
        public ValueOfAttack attack = new ValueOfAttack();          // 攻击力
        public ValueOfDefense defense = new ValueOfDefense();          // 防御力
        /// <summary>
        /// mattack and mdefense reuse the attack and defense types, so the same silent-swap risk
        /// applies if their positions differ between writing and reading.
        /// </summary>
        public ValueOfAttack mattack = new ValueOfAttack();        // 魔攻力
        public ValueOfDefense mdefense = new ValueOfDefense();         // 魔抗力
        public UnitMaxHp hp = new UnitMaxHp();               // 生命值
        public DWORD stun = new DWORD();           // 眩晕时间
        public DWORD antiStun = new DWORD();       // 抗眩晕时间
        public WORD model = new WORD();          // 模型编号

        /// <summary>
        /// Every field is allocated by its initializer, so a new instance can go straight to
        /// ReadFromMsg or have its fields replaced by DeepClone.
        /// </summary>
        public UnitBaseLvInfo()
        {
        }
        /// <summary>
        /// Writes the thirteen fields in declaration order with one call each. This method adds no
        /// counts or separators of its own, so the reader relies on position alone.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(this.id);
            msg.Write(this.power);
            msg.Write(this.minRadLE);
            msg.Write(this.maxRadLE);
            msg.Write(this.moveSpeed);
            msg.Write(this.attack);
            msg.Write(this.defense);
            msg.Write(this.mattack);
            msg.Write(this.mdefense);
            msg.Write(this.hp);
            msg.Write(this.stun);
            msg.Write(this.antiStun);
            msg.Write(this.model);
        }

        /// <summary>
        /// Fills the fields by reference in exactly the order WriteToMsg uses. The return value is
        /// true in every case.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref this.id);
            msg.Read(ref this.power);
            msg.Read(ref this.minRadLE);
            msg.Read(ref this.maxRadLE);
            msg.Read(ref this.moveSpeed);
            msg.Read(ref this.attack);
            msg.Read(ref this.defense);
            msg.Read(ref this.mattack);
            msg.Read(ref this.mdefense);
            msg.Read(ref this.hp);
            msg.Read(ref this.stun);
            msg.Read(ref this.antiStun);
            msg.Read(ref this.model);

            return true;
        }
        /// <summary>
        /// Creates a new instance and replaces each initializer-created field with the result of
        /// the matching field's DeepClone, so the copy's fields are not shared by plain assignment.
        /// </summary>
        public UnitBaseLvInfo DeepClone()
        {
            UnitBaseLvInfo retItem = new UnitBaseLvInfo();

            retItem.id = this.id.DeepClone();
            retItem.power = this.power.DeepClone();
            retItem.minRadLE = this.minRadLE.DeepClone();
            retItem.maxRadLE = this.maxRadLE.DeepClone();
            retItem.moveSpeed = this.moveSpeed.DeepClone();
            retItem.attack = this.attack.DeepClone();
            retItem.defense = this.defense.DeepClone();
            retItem.mattack = this.mattack.DeepClone();
            retItem.mdefense = this.mdefense.DeepClone();
            retItem.hp = this.hp.DeepClone();
            retItem.stun = this.stun.DeepClone();
            retItem.antiStun = this.antiStun.DeepClone();
            retItem.model = this.model.DeepClone();


            return retItem;
        }

    }
    // 英雄信息结构(可升阶与不可升阶的共同属性)
    public class UnitBaseInfo : ProtocolBase
    {
        public UnitIndex id = new UnitIndex();          // 英雄唯一ID
        public DWORD name = new DWORD();            // 英雄名字
        public DWORD desc = new DWORD();          // 英雄简介
        public DWORD spDesc = new DWORD();        // 英雄特殊属性
        public DWORD skillDesc = new DWORD();      //英雄技能描述
        public Population population = new Population();       // 人口
        public UnitVolume unitVolume = new UnitVolume();      // 体积
        public ClassType classType = new ClassType();      // 英雄职业(当前阶段没用)
        public BYTE defenceType = new BYTE();         // 防御类型(当前阶段没用)
        public BYTE priority = new BYTE();       // 英雄优先级(当前阶段没用)
        public AttackType attackType = new AttackType();           // 攻击类型(当前阶段没用)
        public MoveType moveType = new MoveType();             // 移动类型(当前阶段没用)
        public BYTE layer = new BYTE();           // 占位类型(当前阶段没用)
        public UnitType unitType = new UnitType();   // 类别(当前阶段没用)
        public DWORD headIcon = new DWORD();  //头像
        public ProtoString AIScript = new ProtoString();         // AI 脚本名称和路径
        public SkillID normalSkillId = new SkillID();             // 普通技能
        public SkillID InitiativeSkillId = new SkillID();           // 主动技能
        public SkillID PassiveSkillId = new SkillID();            // 被动技能
        public BYTE dungeonEnable = new BYTE();  //地下城选中可用性

        public UnitBaseInfo()
        {
        }
        /// <summary>
        /// Sends the twenty fields in declaration order. Each cast names the field's own declared
        /// type, so it does not change which Write overload is chosen.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(this.id);
            msg.Write(this.name);
            msg.Write(this.desc);
            msg.Write(this.spDesc);
            msg.Write((DWORD)this.skillDesc);
            msg.Write((Population)this.population);
            msg.Write((UnitVolume)this.unitVolume);
            msg.Write((ClassType)this.classType);
            msg.Write((BYTE)this.defenceType);
            msg.Write((BYTE)this.priority);
            msg.Write((AttackType)this.attackType);
            msg.Write((MoveType)this.moveType);
            msg.Write((BYTE)this.layer);
            msg.Write((UnitType)this.unitType);
            msg.Write((DWORD)this.headIcon);
            msg.Write((ProtoString)this.AIScript);
            msg.Write((SkillID)this.normalSkillId);
            msg.Write((SkillID)this.InitiativeSkillId);
            msg.Write((SkillID)this.PassiveSkillId);
            msg.Write((BYTE)this.dungeonEnable);

        }
        /// <summary>
        /// Reads the twenty fields back by reference in exactly the order WriteToMsg sends them,
        /// and returns true in every case.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref this.id);
            msg.Read(ref this.name);
            msg.Read(ref this.desc);
            msg.Read(ref this.spDesc);
            msg.Read(ref this.skillDesc);
            msg.Read(ref this.population);
            msg.Read(ref this.unitVolume);
            msg.Read(ref this.classType);
            msg.Read(ref this.defenceType);
            msg.Read(ref this.priority);
            msg.Read(ref this.attackType);
            msg.Read(ref this.moveType);
            msg.Read(ref this.layer);
            msg.Read(ref this.unitType);
            msg.Read(ref this.headIcon);
            msg.Read(ref this.AIScript);
            msg.Read(ref this.normalSkillId);
            msg.Read(ref this.InitiativeSkillId);
            msg.Read(ref this.PassiveSkillId);
            msg.Read(ref this.dungeonEnable);
            return true;
        }

        /// <summary>
        /// Copies each field through that member's DeepClone, in declaration order. A field added
        /// to the class must also be copied here, or the clone keeps the default from its
        /// initializer.
        /// </summary>
        public UnitBaseInfo DeepClone()
        {
            UnitBaseInfo retItem = new UnitBaseInfo();

            retItem.id = this.id.DeepClone();
            retItem.name = this.name.DeepClone();
            retItem.desc = this.desc.DeepClone();
            retItem.spDesc = this.spDesc.DeepClone();
            retItem.skillDesc = this.skillDesc.DeepClone();
            retItem.population = this.population.DeepClone();
            retItem.unitVolume = this.unitVolume.DeepClone();
            retItem.classType = this.classType.DeepClone();
            retItem.defenceType = this.defenceType.DeepClone();
            retItem.priority = this.priority.DeepClone();
            retItem.attackType = this.attackType.DeepClone();
            retItem.moveType = this.moveType.DeepClone();
            retItem.layer = this.layer.DeepClone();
            retItem.unitType = this.unitType.DeepClone();
            retItem.headIcon = this.headIcon.DeepClone();
            retItem.AIScript = this.AIScript.DeepClone();
            retItem.normalSkillId = this.normalSkillId.DeepClone();
            retItem.InitiativeSkillId = this.InitiativeSkillId.DeepClone();
            retItem.PassiveSkillId = this.PassiveSkillId.DeepClone();
            retItem.dungeonEnable = this.dungeonEnable.DeepClone();
            return retItem;
        }
    }
    //可升阶英雄信息结构(每阶与每一级)
    public class UnitExclusiveInfo : ProtocolBase
    {
        public WORD id = new WORD();         // 英雄唯一ID
        public DWORD name = new DWORD();         // 英雄名字
        public DWORD desc = new DWORD();  //英雄简介
        public DWORD spDesc = new DWORD();     //英雄特殊属性
        /// <summary>
        /// Element order is kept through writing, reading and cloning, so index i in a received or
        /// cloned list matches index i in the source.
        /// </summary>
        public List<UnitBaseLvInfo> lvInfos = new List<UnitBaseLvInfo>();   // 每阶每级信息

        public UnitExclusiveInfo()
        {
        }

        /// <summary>
        /// The layout is the four scalar fields, one byte holding lvInfos.Count, then each element
        /// in list order. For example, two entries produce the count byte 2 followed by two
        /// elements. Because the count goes out as a single byte, the list must hold at most 255
        /// entries for that byte to equal its length.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write((WORD)this.id);
            msg.Write((DWORD)this.name);
            msg.Write((DWORD)this.desc);
            msg.Write((DWORD)this.spDesc);
            msg.Write((byte)this.lvInfos.Count);
            for (int i = 0; i < this.lvInfos.Count; ++i)
            {
                msg.Write(this.lvInfos[i]);
            }
        }

        /// <summary>
        /// Reads the four scalars, then the count byte, then that many elements. A count of zero
        /// leaves lvInfos empty.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref this.id);
            msg.Read(ref this.name);
            msg.Read(ref this.desc);
            msg.Read(ref this.spDesc);
            // Clearing first means a reused instance ends up with exactly the received entries,
            // not old entries plus new ones.
            this.lvInfos.Clear();
            byte cnt = 0;
            msg.Read(ref cnt);
            for (int i = 0; i < cnt; ++i)
            {
                UnitBaseLvInfo tempLvInfo = new UnitBaseLvInfo();
                // The element is passed by ref, so the object stored is whatever tempLvInfo refers
                // to after the call. Creating a new instance on each iteration keeps list entries
                // distinct.
                msg.Read(ref tempLvInfo);
                this.lvInfos.Add(tempLvInfo);
            }

            return true;
        }
        /// <summary>
        /// Copies the four scalars through their DeepClone, then fills the new object's list with a
        /// UnitBaseLvInfo clone of each element, in the same order.
        /// </summary>
        public UnitExclusiveInfo DeepClone()
        {
            UnitExclusiveInfo retItem = new UnitExclusiveInfo();

            retItem.id = this.id.DeepClone();
            retItem.name = this.name.DeepClone();
            retItem.desc = this.desc.DeepClone();
            retItem.spDesc = this.spDesc.DeepClone();
            int numExInfo = this.lvInfos.Count;
            retItem.lvInfos.Clear();
            for (int i = 0; i < numExInfo; ++i)
            {
                retItem.lvInfos.Add(this.lvInfos[i].DeepClone());
            }

            return retItem;
        }

    }
}

#endregion
