/*
 * Numbers GUI event kinds implicitly from 0 to 7, so reordering them changes their values.
 */
namespace CppInterface
{
    public enum EnumGuiEventType
    {
        SceneStart,
        SceneDestory,
        SceneUpdate,
        GuiDlgEnter,
        GuiDlgExit,
        ClickDown,
        ClickUp,
        Command,
    }

}
