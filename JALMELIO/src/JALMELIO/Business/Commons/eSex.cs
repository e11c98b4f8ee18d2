/*
 * Sex values are stored as 1 and 2, so zero is not a defined member.
 */
namespace JALMELIO.Business.Commons
{
    public enum eSex
    {
        Man =1,
        Woman =2
    }
}
