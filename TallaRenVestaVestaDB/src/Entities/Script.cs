/*
 * Script entity that holds a name, code, action elements and a root logic operator element, and
 * gathers condition elements from that operator on demand. Validate reads the critical errors
 * already recorded on those conditions and the error state of each action. It merges them into one
 * critical message and records that message against Name.
 */
using System;
using System.Linq;
using Avalonia.Media;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using DataBaseEntity = System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Attribute;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.UI.Icons;
using TallaRen.Vesta.Common.UI.Interfaces;
using TallaRen.Vesta.Vesta.DB.Entities.Base;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;
using TallaRen.Vesta.Vesta.DB.Entities.ScriptElements;
using TallaRen.Vesta.Vesta.DB.Models;
using DevExpress.XtraEditors.DXErrorProvider;

namespace TallaRen.Vesta.Vesta.DB.Entities
{
    /// <summary>
    /// скрипт
    /// </summary>
    public sealed class Script : Entity, ISvgImage
    {
        #region private fields

        private string code;

        private string name;

        #endregion

        #region public field

        [UndoRedo]
        [MaxLength(int.MaxValue)]
        public string Name
        {
            get => name;
            set => Set(ref name, value);
        }

        [MaxLength(int.MaxValue)]
        public string Code
        {
            get => code;
            set => Set(ref code, value);
        }

        public ObservableCollection<ActionScriptElement> Actions { get; set; } = [];

        private LogicOperatorScriptElement operatorScriptElement;

        /// <summary>
        /// Root of the condition tree; GetConditionScriptElements starts from it.
        /// </summary>
        public LogicOperatorScriptElement OperatorScriptElement
        {
            get => operatorScriptElement;
            set => SetProperty(ref operatorScriptElement, value);
        }

        private int? operatorScriptElementId;

        public int? OperatorScriptElementId
        {
            get => operatorScriptElementId;
            set => Set(ref operatorScriptElementId, value);
        }
        #endregion

        #region NotMappedProperties

        [NotMapped]
        public IImage Svg => Element.Script;

        #endregion

        #region

        public List<ConditionScriptElement> GetConditionScriptElements()
        {
            // With no root operator an empty list is returned, so Validate then checks only the
            // actions.
            return OperatorScriptElement?.GetConditionScriptElements() ?? [];
        }

        public void Validate()
        {
            var customErrorInfo = new CustomErrorInfo();
            var errorList = new List<string>();

            var conditionScriptElement = GetConditionScriptElements();
            // A critical error keyed by Elements on any condition adds the inactive-parameters
            // message.
            if (conditionScriptElement.Where(item => item.Errors.ContainsKey(nameof(item.Elements)) && item.Errors[nameof(item.Elements)].ErrorType == ErrorType.Critical).Any())
                errorList.Add(ResManager.InactiveParametersScriptElements);

            // A critical error keyed by Id on a condition, or any action with errors, adds one
            // empty-elements message, even when both occur.
            if (conditionScriptElement.Where(item => item.Errors.ContainsKey(nameof(item.Id)) && item.Errors[nameof(item.Id)].ErrorType == ErrorType.Critical).Any() ||
                                                                      Actions.Any(it => it.HasErrors))
            {
                errorList.Add(ResManager.EmptyScriptElements);
            }

            // Messages are joined with line breaks into one critical error; with none,
            // customErrorInfo stays as constructed.
            if (errorList.Any())
            {
                SetError(customErrorInfo, ErrorType.Critical, string.Join(Environment.NewLine, errorList));
            }

            // UpdateErrorInfo runs on every call, including when nothing was found, and the result
            // is attached to the Name property.
            UpdateErrorInfo(nameof(Name), customErrorInfo);
        }

        #endregion
    }
}
