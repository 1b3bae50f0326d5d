/*
 * Numbers social list entry kinds, with 0 as an error value and 1 as none.
 */
namespace GameLogic.LogicObj
{
    public enum SocialListItemType
    {
        Social_ERROR = 0,
        Social_None = 1,
        Social_Friend = 2,
        Social_SchoolMember = 3,
        Social_Partner = 4,
        Social_Contact = 5,
        Social_Enemy = 6,
    }
}
