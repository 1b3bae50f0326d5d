/*
 * Describes one treasure map: its id, score cost, name, intro text, two image names, a point list
 * and a show flag. The private setters mean values come only from the constructor. The
 * parameterless constructor leaves the numbers at 0, the strings and list null, and isShow false.
 */
using UnityEngine;
using System.Collections.Generic;
using AppLogic.MainScene.LotteryMap;

namespace AppLogic.MainScene.LotteryMap
{
    class TreasureMapsInfo
    {
        public uint ID { get; private set; }    //副本ID

        public string Name { get; private set; }

        public string introduce { get; private set; }

        public uint IntegralCost { get; private set; }

        public string ImgThumbnail { get; private set; }    //缩略图

        public string ImgFull { get; private set; }         //完整大图

        public bool isShow { get; private set; }

        public List<Vector2> vecList { get; private set; }

        public TreasureMapsInfo() { }
        public TreasureMapsInfo(uint id, uint integral, string name, string intro, string imgThumbnail,string imgNormal,List<Vector2> list,bool isshow =true)
        {
            ID = id;
            IntegralCost = integral;
            Name = name;
            introduce = intro;
            ImgThumbnail = imgThumbnail;
            ImgFull = imgNormal;
            // The list is stored as passed, so later changes the caller makes to it show through
            // here.
            vecList = list;
            isShow = isshow;
        }
    }
}
