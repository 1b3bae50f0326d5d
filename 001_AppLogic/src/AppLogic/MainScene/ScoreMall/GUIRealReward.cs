/*
 * Holds plain data records for a consignee: one for physical delivery with name, phone and
 * address, and one for a virtual reward tied to a passport account, game type, region and server.
 */
using UnityEngine;
using UnityEngine.UI;

namespace AppLogic.MainScene.ScoreMall
{
    public class ConsigneeRealData
    {
        public long id;
        public string name;
        public string phone;
        public string addr;
    }

    public class ConsigneeVirtualData
    {
        public long id;
        public string passport_account;
        public int game_type;
        public int region_id;
        public int server_id;
    }
}
