namespace AppLogic.MainScene.SecretTool
{
    public class AccLockDlgParam
    {
        /// <summary>
        /// Position of a passport row in the list, which picks its background.
        /// </summary>
        public enum AccountShowOrder
        {
            OS_First = 0,
            OS_Last = 1,
        }
    }
}
