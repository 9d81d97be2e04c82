/*
 * Fires Jack's line attack at the front of the enemy ranks. When the target is alive, Cast plays
 * the attack animation, sound and muzzle effect. It then queues a LineAOE from the caster toward
 * the target, using 4 and the skill's attack range, which later hands the units it catches to
 * LineOP. LineOP narrows that list with FilterUnitToOne. For each enemy the caster may attack with
 * this skill, it builds a pooled damage context, lets JackValue.calcDamage fill in magic damage,
 * and queues an immediate DoDamage. AoeCellOP1 prints a cell list on the AI manager's grid.
 */
#define UNITY_EDITOR

using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;


//【杰克】	⬡No.6⬡	⬢36级⬢
//【寒冰发射】
//【Atk】
//玩家手动操控时，点击攻击按钮后，杰克射出一支直击敌军前列的寒冰箭
public class JackAtk : SkillScript {
    public override void Cast(SkillContext context) {
        //参与单位
        CanPlacedUnit _caster = context.caster;
        CanPlacedUnit _target = context.target;
        SkillInfoC _skillInfo = context.skillInfo;
        // A dead target casts nothing: no animation, sound, effect or damage is queued.
        if (_target.healthState == HealthStateEnum.HealthState_Alive) {
            float fTime = playEffect(_caster, _target, _skillInfo);
            // The LineAOE waits fTime (0.9 seconds) so the hit follows the attack animation.
            pack.PushTask(new LineAOE(fTime, _caster, _skillInfo, _target, _caster, 4, (int)_skillInfo.AtkRange.GetValue(),
                                      LineOP, GLayerType_Enum.GLayerType_Ground));
        } //*if ( _target.healthState == HealthState.Alive ) */
    }
    
    //*******************************************************************
    //
    // 范围伤害波及攻击
    // @param  caster     caster
    // @param  Info       技能信息
    // @param  Units      Units Collection
    //
    public void LineOP(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> Units) {
        // Units is passed by ref, so the filter may shrink or replace the list before the loop
        // reads it.
        LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
        
        foreach (var unit in Units) {
            // Allies and units this skill's attack type cannot reach are skipped, even when they
            // stand in the line.
            if (unit.sideType != caster.sideType && caster.CanAtkByAtkType(unit, info)) {
                //计算伤口值
                DamageContext _damageContext = DamageFactory.DamageContextPool.GetObject();
                _damageContext.srcUnit = caster;
                _damageContext.target = unit;
                _damageContext.srcSkillID = info.id.GetValue();
                
                JackValue.calcDamage(ref _damageContext);

                // Delay is 0 because the LineAOE that called this method has already waited out
                // the animation time.
                pack.PushTask(new DoDamage(0, _damageContext));
            }
        }//*foreach ( CanPlacedUnit unit in Units ) */
    }

    //*******************************************************************
    //
    // 波及范围
    // @param  caster     释放技能对象
    // @param  Info       技能信息
    // @param  Cells      Cell Collection
    //
    public void AoeCellOP1(CanPlacedUnit caster, SkillInfoC Info, List<Cell> Cells) {
        GameGridN grid = GameAttack.gCtl.GetAIManager().GetGameGridN();
        GameGridNHelper.PrintCells(grid, Cells);
    }

    /// <summary>
    /// Plays the attack animation, locks the caster with SetRigid(2), queues the skill sound and
    /// the muzzle effect. It returns the fixed 0.9 second animation time that Cast uses to delay
    /// the line attack.
    /// </summary>
    private float playEffect(CanPlacedUnit caster, CanPlacedUnit target, SkillInfoC info) {
        int idle_Index = caster.getPerformer().getAnimController().PlayAttack();
        caster.SetRigid(2);
        //动画时间
        float fTime = 0.9f;
        //技能音效
        pack.PushTask(new PlaySkillSound(caster, "Audio/Hero/Audio_Hero_Jack_Attack", 0.40f, 1.0f));
        
        Harmonic.Spawner efx_caster = new Harmonic.Spawner("Efx/Skill/Jack_Attack");
        Harmonic.PerformHandler performer_caster = new Harmonic.PerformHandler (efx_caster, caster.getPerformer().getGameObject());
        
        performer_caster.Show(0, caster.GetSocket("Socket_002"), Vector3.zero);
        // The effect is kept aligned with the forward axis of the same socket it appears at, so it
        // points where the caster's weapon points.
        performer_caster.ConstraitForward(0, 0, caster.GetSocket("Socket_002"), Harmonic.FAxis.Forward);
        performer_caster.Destroy(1, false);
        // The muzzle handler itself starts at the 0.9 second mark, and the effect is removed 1
        // second after showing.
        pack.PushTask(new HandlerStart (fTime, performer_caster));
        
        return fTime;
    }
}
