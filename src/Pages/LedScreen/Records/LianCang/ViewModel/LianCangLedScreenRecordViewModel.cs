using System;
using Zalvotia.Ics.LedScreen.Enums;

namespace Zalvotia.Ics.LedScreen.Web.Pages.LedScreen.Records.LianCang.ViewModel
{
    /// <summary>
    /// One LianCang record row; the fields are typed as in FLGRecordViewModel.
    /// </summary>
    public class LianCangLedScreenRecordViewModel
    {
        public string mingcheng { get; set; }
        public string guige { get; set; }
        public string changjia { get; set; }
        public string shuliang { get; set; }
        public DateTime? date { get; set; }
        public LianCangZhuangTai zhuangtai { get; set; }
        public LianCangJieGuo jieguo { get; set; }
    }
}
