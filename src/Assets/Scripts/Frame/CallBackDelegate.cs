// 通用回调
public delegate void CallBackDelegate(object param);
public delegate void CallBackDelegateEvent();
public delegate void ClickCallBackDelegate(int id);
