/*
 * Turns a login error code, received as a decimal string, into display text from the strDefConfig
 * string table of GameContents. The code is parsed with int.Parse, so text that is not a valid
 * integer throws instead of reaching the default branch. Small codes are named by the nested
 * GameLoginErrorCode enum, larger codes are matched as literals, and several cases share one text
 * id.
 */
using Network;
using GameLogic;
namespace GameLogic.Login
{
public class TranslateLoginGameErrorCode
{
		/// <summary>
		/// These values match the small codes handled in the switch. Code 16 is not listed, so it
		/// falls to the default branch.
		/// </summary>
		public enum GameLoginErrorCode
		{
			NOT_BIND = 12,
			INVALID = 13,
			BOX_ACCOUNT_GONE = 14,
			CHECKING_SECTOKEN = 15,
			NO_SUCH_GAME_SERVER = 17,
			LOGINING_REQUEST_LATER = 18,
			FUNCTION_CLOSED = 19,
			GAMELOCK_OPEN = 20,
			NOTCURRPASSPORT = 21,
			GAMESERVER_BUSY = 22,
			USER_CANCEL = 23,
		};
		
    public static string TransLGErrorCode(string strErrorCode)
    {
   		 int nCode = int.Parse(strErrorCode);
		     switch (nCode)
		     {
		     	case (int)GameLoginErrorCode.NOT_BIND:
		     	// Code 10976 shares the text used for NOT_BIND.
		     	case 10976:
		           return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10175);
		        case (int)GameLoginErrorCode.INVALID:
		           return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10176);
		        case (int)GameLoginErrorCode.BOX_ACCOUNT_GONE:
		           return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10177);
		        case (int)GameLoginErrorCode.CHECKING_SECTOKEN:
		           return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10178);
		        case (int)GameLoginErrorCode.NO_SUCH_GAME_SERVER:
		           return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10250);
		        case (int)GameLoginErrorCode.LOGINING_REQUEST_LATER:
		           return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10251);
 		        case (int)GameLoginErrorCode.FUNCTION_CLOSED:
		           return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10274);
 		        case (int)GameLoginErrorCode.GAMELOCK_OPEN:
		           return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10275);
		        case (int)GameLoginErrorCode.NOTCURRPASSPORT:
		           return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10276);
		        case (int)GameLoginErrorCode.GAMESERVER_BUSY:
		           return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10277);
		             
		         case (int)GameLoginErrorCode.USER_CANCEL:
		           // USER_CANCEL yields an empty string instead of a message.
		           return string.Empty;
		             
		     	case 10010:
		     	case 10020:
		           // Cases that build their text this way append the original code in parentheses.
		           // For example, "10020" gives text 10171 followed by "(10020)".
		           return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10171) + "(" + strErrorCode + ")";
		     	case 10021:
		           return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10169);
		        case 10011:
		           return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10172);
		        case 10012:
		        case 10022:
		        case 10024:
		        case 10025:
		        case 10026:
		        case 10027:
		        case 10028:
		           return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10173) + "(" + strErrorCode + ")";
		        case 10030:
		        case 10031:
		           return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10174) + "(" + strErrorCode + ")";
		        case 10062:
		           return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10336);
		        case 10990:
		        case 10991:
		           return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10314);
		     	default:
		           // Any other code gets text 10013 with the raw code appended directly, without
		           // parentheses. For example, "99" gives text 10013 followed by "99".
		           return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10013) + strErrorCode;
		    }
	}
}
}
