/*
 * Callback signature that takes one string of information and returns nothing.
 */
namespace JALMELIO.Business.Commons
{
    public delegate void StringInfoHandler(string info); 
}
