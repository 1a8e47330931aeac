/*
 * Names the three stages a clip can be in: not started, playing, finished.
 */
namespace IxmeNo.Enum
{
    public enum EClipState
    {
        NotStarted,
        Playing,
        Finished
    }
}
