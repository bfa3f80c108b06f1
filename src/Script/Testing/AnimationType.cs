/// <summary>
/// UIPlayAnimation_Tool 播放的动画类型
/// </summary>
public enum AnimationType
{
    GrowUp,     //Main/Animation/GrowUp
    GrowUp_1,   //Main/Animation/GrowUp_2
    RoleShake,  //Main/Animation/RoleShake
}
