/// <summary>
/// Lists guide-opening fight types, numbered implicitly from 0 to 5.
/// </summary>
public enum enGuideOpen
{
    enGuideOpen_Type_MiscFight,
    enGuideOpen_Type_OneToOneFight,
    enGuideOpen_Type_TeamFight,
    enGuideOpen_Type_OneHitFight,
    enGuideOpen_Type_CoustomFight,
    enGuideOpen_Type_FirstFight,

}
