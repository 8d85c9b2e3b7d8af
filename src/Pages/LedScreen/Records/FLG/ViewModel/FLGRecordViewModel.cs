/*
 * Form fields of one FLG record, labelled by FLG-prefixed display keys. The node appears only by
 * name and is read-only, and date is a nullable date-only field. zhuangtai and jieguo take values
 * of the LianCangZhuangTai and LianCangJieGuo enums. Every other field is a plain string, so no
 * number is parsed or range-checked when the form binds.
 */
using Zalvotia.Ics.LedScreen.Enums;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.LedScreen.Web.Pages.LedScreen.Records.FLG.ViewModel
{
    public class FLGRecordViewModel
    {
        [Display(Name = "LedScreenRecordNodeId")]
        [ReadOnlyInput]
        public string NodeName { get; set; }

        [Display(Name = "FLG:mingcheng")]
        public string mingcheng { get; set; }

        [Display(Name = "FLG:date")]
        [DataType(DataType.Date)]
        public DateTime? date { get; set; }

        [Display(Name = "FLG:guige")]
        public string guige { get; set; }

        [Display(Name = "FLG:shuliang")]
        public string shuliang { get; set; }

        [Display(Name = "FLG:changjia")]
        public string changjia { get; set; }

        [Display(Name = "FLG:pihao")]
        public string pihao { get; set; }

        [Display(Name = "FLG:wendu")]
        public string wendu { get; set; }

        [Display(Name = "FLG:zhuangtai")]
        public LianCangZhuangTai zhuangtai { get; set; }

        [Display(Name = "FLG:jieguo")]
        public LianCangJieGuo jieguo { get; set; }

    }
}
