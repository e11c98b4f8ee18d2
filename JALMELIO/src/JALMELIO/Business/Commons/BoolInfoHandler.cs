/*
 * Callback signature that takes one bool flag and returns nothing.
 */
namespace JALMELIO.Business.Commons
{
    public delegate void BoolInfoHandler(bool enable);
}
