using UnityEngine;

public class IosPayment : MonoBehaviour {
	
	public static IosPayment Instance = null;
	public const string IosAppId = "IOS_APP_ID_PLACEHOLDER";
	public static bool InitDataSuccess = false;
	public void Awake()
	{
		Instance = this;
	}
	
}
