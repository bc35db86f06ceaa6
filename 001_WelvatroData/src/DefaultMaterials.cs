/*
 * Keeps one default material per steel shape and plate category, all drawn from the shared
 * material dictionary keyed by grade name. The constructor fills every category from that
 * dictionary, so the dictionary must already be populated. Each string "Current" property converts
 * between a grade name and its Material by looking it up in the same dictionary, so that a grade
 * can be read or chosen by name.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Windows;
using System.Xml.Schema;
using System;
using System.Linq;

namespace Welvatro.Data
{
    [Serializable]
    public sealed class DefaultMaterials : INotifyPropertyChangedWelvatro
    {
        /// <summary>
        /// The dictionary indexer throws KeyNotFoundException if any of the three grade keys used
        /// here is absent, so construction fails unless those entries exist.
        /// </summary>
        public DefaultMaterials()
        {
            WShape = CommonDataStatic.MaterialDict["A992"];
            WTShape = CommonDataStatic.MaterialDict["A992"];
            HSSShape = CommonDataStatic.MaterialDict["A500-B-46"];
            Angle = CommonDataStatic.MaterialDict["A36"];
            Channel = CommonDataStatic.MaterialDict["A36"];
            ConnectionPlate = CommonDataStatic.MaterialDict["A36"];
            GussetPlate = CommonDataStatic.MaterialDict["A36"];
            StiffenerPlate = CommonDataStatic.MaterialDict["A36"];
        }

        /// <summary>
        /// These hold the Material objects themselves, and the paired "Current" properties read and
        /// replace them.
        /// </summary>
        public Material WShape { get; set; }
        public Material WTShape { get; set; }
        public Material HSSShape { get; set; }
        public Material Angle { get; set; }
        public Material Channel { get; set; }
        public Material ConnectionPlate { get; set; }
        public Material GussetPlate { get; set; }
        public Material StiffenerPlate { get; set; }

        /// <summary>
        /// The getter finds the dictionary key equal to the material's Name, so it throws
        /// InvalidOperationException if that Name is not a key. The setter throws in the same way
        /// for an unknown key, leaving the material unchanged.
        /// </summary>
        public string WShapeCurrent
        {
            get
            {
                return MaterialDict.First(m => m.Key == WShape.Name).Key;
            }
            set
            {
                WShape = MaterialDict.First(m => m.Key == value).Value;
            }
        }
        public string WTShapeCurrent
        {
            get
            {
                return MaterialDict.First(m => m.Key == WTShape.Name).Key;
            }
            set
            {
                WTShape = MaterialDict.First(m => m.Key == value).Value;
            }
        }
        public string HSSShapeCurrent
        {
            get
            {
                return MaterialDict.First(m => m.Key == HSSShape.Name).Key;
            }
            set
            {
                HSSShape = MaterialDict.First(m => m.Key == value).Value;
            }
        }
        public string AngleCurrent
        {
            get
            {
                return MaterialDict.First(m => m.Key == Angle.Name).Key;
            }
            set
            {
                Angle = MaterialDict.First(m => m.Key == value).Value;
            }
        }
        public string ChannelCurrent
        {
            get
            {
                return MaterialDict.First(m => m.Key == Channel.Name).Key;
            }
            set
            {
                Channel = MaterialDict.First(m => m.Key == value).Value;
            }
        }
        public string ConnectionPlateCurrent
        {
            get
            {
                return MaterialDict.First(m => m.Key == ConnectionPlate.Name).Key;
            }
            set
            {
                ConnectionPlate = MaterialDict.First(m => m.Key == value).Value;
            }
        }

        public string GussetPlateCurrent
        {
            get
            {
                return MaterialDict.First(m => m.Key == GussetPlate.Name).Key;
            }
            set
            {
                GussetPlate = MaterialDict.First(m => m.Key == value).Value;
            }
        }
        public string StiffenerPlateCurrent
        {
            get
            {
                return MaterialDict.First(m => m.Key == StiffenerPlate.Name).Key;
            }
            set
            {
                StiffenerPlate = MaterialDict.First(m => m.Key == value).Value;
            }
        }

        /// <summary>
        /// Excluded from XML serialization because it only exposes the shared static dictionary and
        /// has no setter.
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, Material> MaterialDict
        {
            get { return CommonDataStatic.MaterialDict; }
        }

        /// <summary>
        /// Builds a new dictionary on every read, keeping every entry except those whose material
        /// Name is "A1085". Changes made to the returned copy do not reach the shared dictionary.
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, Material> MaterialDictHSS
        {
            get { return CommonDataStatic.MaterialDict.Where(m => m.Value.Name != "A1085").ToDictionary(m => m.Key, m => m.Value); }
        }
    }
}
