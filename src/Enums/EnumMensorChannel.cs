/*
 * Names Mensor channels A and B, with NONE as -1.
 */
namespace CyleTia.Enums
{
    public enum enumMensorChannel
    {
        NONE = -1,
        CHANNEL_A = 0,
        CHANNEL_B = 1,
    
    }
}
