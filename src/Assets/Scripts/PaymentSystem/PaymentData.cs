/*
 * Plain record for one purchasable item; setAndroidPayData fills five of its fields and returns
 * the same instance, so it can be chained onto the constructor.
 */
using UnityEngine;

public class PaymentData
{
    public string paymentId;
    public string productId;
    public double price;
    public string desn;
	public int total;
    public string unitName;
    public int count;
    public string callBackInfo;
    public string platfromType;

    public PaymentData()
    {
    }

    public PaymentData setAndroidPayData(int _total, string _unitName, int _count, string _callBackInfo, string _platfromType)
    {
        total = _total;
        unitName = _unitName;
        count = _count;
        callBackInfo = _callBackInfo;
        platfromType = _platfromType;
        return this;
    }
}
