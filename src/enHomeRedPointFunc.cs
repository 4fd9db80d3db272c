public enum enHomeRedPointFunc
{
  /// <summary>
  /// Default is 0, the value of an unset field of this type, and these values are given explicitly.
  /// </summary>
  Default= 0,  //没有定义的,默认用针对Default
  Shop   =1,  //商店
  Tank   = 2,  //坦克
  Team    =3,  // 团队
  Friend  =4,  // 朋友
  TV      =5,  // 电视
  Competition= 6,//竞技场
  DayTask   =7,   //日常任务
  Setting  =8,  //设置
  Rank =9,  //排行榜
  Chat  =10,  //聊天
  Menu  =11,   //菜单

}
