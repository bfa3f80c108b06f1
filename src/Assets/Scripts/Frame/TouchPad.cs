// 触摸板：TouchPadDelegate / Role_TouchPadDelegate 的事件类型
public class ROTD_TouchPad
{
    public enum TOUCH_EVENT { }
}

public class Role_TouchPad
{
    public enum TOUCH_EVENT { }
}
