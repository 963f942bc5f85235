/*
 * Stores a tactic that belongs to a panel, together with its tactic elements and script elements,
 * and drives the highlighting of everything related to it. LightRelatedElement marks the tactic
 * and its linked items as lit. It then hooks a shared helper handler to both collections so that
 * later additions and removals are handled as well. UnsubscribeLightElement detaches that handler
 * again.
 */
using System;
using System.Collections.ObjectModel;
using TallaRen.Vesta.Common.Attribute;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Interfaces;
using TallaRen.Vesta.Common.UI;
using TallaRen.Vesta.Common.UI.Interfaces;
using TallaRen.Vesta.Vesta.DB.Entities.Base;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;
using Avalonia.Media;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using TallaRen.Vesta.Vesta.DB.EntitiesHelper;

namespace TallaRen.Vesta.Vesta.DB.Entities
{
    public sealed class Tactic : Entity, ISvgImage, ILightEntity
    {
        private int address;
        private string name;
        private Panel parentPanel;
        private ETacticType type;
        private EGlobalTactic globalTactic;
        private int flagNumber;

        public ETacticType Type
        {
            get => type;
            set => Set(ref type, value);
        }

        public int Address
        {
            get => address;
            set => Set(ref address, value);
        }

        [UndoRedo]
        [MaxLength(int.MaxValue)] public string Name
        {
            get => name;
            set => Set(ref name, value);
        }


        public EGlobalTactic GlobalTactic
        {
            get => globalTactic;
            set => Set(ref globalTactic, value);
        }

        /// <summary>
        /// Not mapped, so this value is not stored with the tactic in the database.
        /// </summary>
        [NotMapped]
        public int FlagNumber
        {
            get => flagNumber;
            set => Set(ref flagNumber, value);
        }

        public Panel ParentPanel
        {
            get => parentPanel;
            set => Set(ref parentPanel, value);
        }

        /// <summary>
        /// Расчет для параллельных выходов
        /// </summary>
        [NotMapped]
        public static int MaxCountOutputZone => 4;

        [NotMapped]
        public IImage Svg => Icons.Element.Tactic;

        /// <summary>
        /// Both collections are observed while highlighting is active. Replacing a collection
        /// through its setter leaves the handler attached to the old instance.
        /// </summary>
        public ObservableCollection<TacticElement> TacticElements { get; set; } = new ObservableCollection<TacticElement>();

        public ObservableCollection<ScriptElement> ScriptElements { get; set; } = new ObservableCollection<ScriptElement>();

        [NotMapped]
        public bool HasChildren => false;

        /// <summary>
        /// Each tactic element also lights its logical element, and each script element lights the
        /// script returned by GetScript. Every call adds the handlers again, because C# events keep
        /// duplicate subscriptions, so calls should be paired with UnsubscribeLightElement.
        /// </summary>
        public void LightRelatedElement()
        {
            IsLight = true;
            TacticElements.ForEach(item =>
            {
                item.IsLight = true;
                item.LogicalElement.IsLight = true;
            });
            ScriptElements.ForEach(item =>
            {
                item.IsLight = true;
                item.GetScript().IsLight = true;
            });

            // Подписываемся на изменение состава элементов тактики
            TacticElements.CollectionChanged += LightElementHelper.OnCollectionChanged;
            ScriptElements.CollectionChanged += LightElementHelper.OnCollectionChanged;
        }

        /// <summary>
        /// Only detaches the handlers; the IsLight flags set by LightRelatedElement stay as they
        /// are. Each call removes a single subscription.
        /// </summary>
        public void UnsubscribeLightElement()
        {
            // Отписываемся от события изменения состава элементов тактики
            TacticElements.CollectionChanged -= LightElementHelper.OnCollectionChanged;
            ScriptElements.CollectionChanged -= LightElementHelper.OnCollectionChanged;
        }
    }
}
