/*
 * Loads profession name strings keyed by stringID from a protobuf array and resolves ids to their
 * Content text. Load clears the table before filling it and keeps the first entry for a repeated
 * id.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using DataConfig;
namespace GameContent.Config
{
    public class ProfessionalNameConfig : BaseConfig
    {
        public Dictionary<uint, DataConfig.ProfessionalName> professionalNameInfo = new Dictionary<uint, ProfessionalName>();

        public override Type type
        {
            get { return typeof(DataConfig.ProfessionalNameArray);}
        }

        public override string name
        {
            get { return "ProfessionalName"; }
        }

        public override void Load(IExtensible data)
        {
            professionalNameInfo.Clear();
            DataConfig.ProfessionalNameArray cdata = data as DataConfig.ProfessionalNameArray;
            foreach (DataConfig.ProfessionalName item in cdata.items)
            {
                if (!professionalNameInfo.ContainsKey(item.stringID))
                {
                    professionalNameInfo.Add(item.stringID, item);
                }
            }
        }

        public string GetStrById(uint id)
        {
            DataConfig.ProfessionalName info;
            professionalNameInfo.TryGetValue(id,out info);
            if (info != null)
                return info.Content;

            // A missing id yields a marker string instead of null, e.g. id 7 gives "undef id7"
            // since no separator is added, so callers always get displayable text.
            return "undef id" + id;
        }
    }

}
