/*
 * Callback signature that takes one string, the mcuId, and returns nothing.
 */
namespace JALMELIO.Business.Commons
{
    public delegate void DeviceConnectHandler(string mcuId);
}
