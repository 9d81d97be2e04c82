/*
 * Shared static wait-for-completion collectors, one each for ConfraternityBrief,
 * ConfraternityMember, JoinConfraternityChar and ConfraternityContributeArmyInfo records,
 * reachable anywhere in the assembly.
 */
using inch.dramevo;

internal struct AllianceWaitFinList
{
    static public GenericWaitFinList<ConfraternityBrief> AllianceListContainer = new GenericWaitFinList<ConfraternityBrief>();
    static public GenericWaitFinList<ConfraternityMember> MemberListContanier = new GenericWaitFinList<ConfraternityMember>();
    static public GenericWaitFinList<JoinConfraternityChar> JoinApplyListContanier = new GenericWaitFinList<JoinConfraternityChar>();
    static public GenericWaitFinList<ConfraternityContributeArmyInfo> ConfraternityArmyContanier = new GenericWaitFinList<ConfraternityContributeArmyInfo>();
}
