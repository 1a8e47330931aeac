/*
 * Names the two ways a run can head: left and right.
 */
namespace IxmeNo.Enum
{
    public enum ERunDirection
    {
        Left,
        Right
    }
}
