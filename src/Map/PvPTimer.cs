/*
 * BaseTimer subclass that adds nothing, so the PvP countdown has its own component type.
 */
namespace Map
{
    public class PvPTimer : BaseTimer
    {

    }
}
