/*
 * Declares the two per-frame calls that each manager implements: Update and OnGui.
 */
namespace IxmeNo.Managers
{
    public interface IManager
    {
        void Update();
        void OnGui();
    }
}
