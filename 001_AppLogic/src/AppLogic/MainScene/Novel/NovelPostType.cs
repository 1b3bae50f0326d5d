/*
 * Numbers four novel post kinds, 0 to 3, for titles, content, update checks and text requests.
 */
namespace AppLogic.MainScene.Novel
{
    public enum NovelPostType
    {
        Title = 0,
        Content = 1,
        CheckUpdatesInTitles = 2,
        RequestNovelText = 3,
    }
}
