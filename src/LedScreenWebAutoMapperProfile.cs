/*
 * Registers AutoMapper mappings between the application DTOs and the Razor page view models for
 * LED screen clients, client nodes, records and record history. Most pairs copy properties that
 * share a name. The LianCang and FLG record views instead keep their fields as string-keyed
 * entries in the record's extra property bag. They read those entries from the record DTO with
 * GetProperty and write them back into the update DTO's ExtraProperties with SetProperty.
 */
using AutoMapper;
using Zalvotia.Ics.LedScreen.Infos.Dtos;
using Zalvotia.Ics.LedScreen.Records.Dtos;
using Zalvotia.Ics.LedScreen.Enums;
using Zalvotia.Ics.LedScreen.Web.Pages.LedScreen.Infos.LedScreenClient.ViewModels;
using Zalvotia.Ics.LedScreen.Web.Pages.LedScreen.Infos.LedScreenClientNode.ViewModels;
using Zalvotia.Ics.LedScreen.Web.Pages.LedScreen.Records.LedScreenRecord.ViewModels;
using Zalvotia.Ics.LedScreen.Web.Pages.LedScreen.Records.LianCang.ViewModel;
using Zalvotia.Ics.LedScreen.Web.Pages.LedScreen.Records.HNTPHBBSP.ViewModel;
using Zalvotia.Ics.LedScreen.Web.Pages.LedScreen.Records.FLG.ViewModel;
using Zalvotia.Ics.LedScreen.Web.Pages.LedScreen.Records.LedScreenRecordHistory.ViewModels;
using Volo.Abp.Data;

namespace Zalvotia.Ics.LedScreen.Web;

public class LedScreenWebAutoMapperProfile : Profile
{
    public LedScreenWebAutoMapperProfile()
    {
        //Define your AutoMapper configuration here for the Web project.
        CreateMap<LedScreenClientDto, CreateEditLedScreenClientViewModel>();
        // One DTO serves both create and update, so the same view model maps back for either
        // action.
        CreateMap<CreateEditLedScreenClientViewModel, CreateUpdateLedScreenClientDto>();

        CreateMap<LedScreenClientNodeDto, EditLedScreenClientNodeViewModel>();
        CreateMap<CreateLedScreenClientNodeViewModel, CreateLedScreenClientNodeDto>();
        CreateMap<EditLedScreenClientNodeViewModel, UpdateLedScreenClientNodeDto>();

        // Nodes and records use separate create and edit view models, each mapping to its own DTO.
        CreateMap<LedScreenRecordDto, EditLedScreenRecordViewModel>();
        CreateMap<CreateLedScreenRecordViewModel, CreateLedScreenRecordDto>();
        CreateMap<EditLedScreenRecordViewModel, UpdateLedScreenRecordDto>();



        // Each view field is read from the DTO's extra properties by key, with zhuangtai and
        // jieguo read as int and the rest as string. The keys must match the ones the reverse map
        // below writes, or the values will not round-trip.
        CreateMap<LedScreenRecordDto, LianCangLedScreenRecordViewModel>()
                .ForMember(_ => _.mingcheng, opts => opts.MapFrom(s => s.GetProperty<string>("mingcheng")))
                .ForMember(_ => _.guige, opts => opts.MapFrom(s => s.GetProperty<string>("guige")))
                .ForMember(_ => _.changjia, opts => opts.MapFrom(s => s.GetProperty<string>("changjia")))
                .ForMember(_ => _.shuliang, opts => opts.MapFrom(s => s.GetProperty<string>("shuliang")))
                .ForMember(_ => _.date, opts => opts.MapFrom(s => s.GetProperty<string>("date")))
                .ForMember(_ => _.zhuangtai, opts => opts.MapFrom(s => s.GetProperty<int>("zhuangtai")))
                .ForMember(_ => _.jieguo, opts => opts.MapFrom(s => s.GetProperty<int>("jieguo")));

        // The resolver calls SetProperty on the destination DTO's own bag and returns that same
        // dictionary, so the member is assigned back to the bag it just filled.
        CreateMap<LianCangLedScreenRecordViewModel, UpdateLedScreenRecordDto>()
            .ForMember(_ => _.ExtraProperties, opts =>
                opts.MapFrom((s, d) =>
                {
                    d.SetProperty("mingcheng", s.mingcheng);
                    d.SetProperty("guige", s.guige);
                    d.SetProperty("changjia", s.changjia);
                    d.SetProperty("shuliang", s.shuliang);
                    d.SetProperty("date", s.date);
                    d.SetProperty("zhuangtai", s.zhuangtai);
                    d.SetProperty("jieguo", s.jieguo);
                    return d.ExtraProperties;
                }));

        // Unlike the other two record views, no extra-property keys are mapped here, so only
        // properties whose names match are copied in either direction.
        CreateMap<LedScreenRecordDto, HNTPHBBSPLedScreenRecordViewModel>();
        CreateMap<HNTPHBBSPLedScreenRecordViewModel, UpdateLedScreenRecordDto>();

        // Adds pihao and wendu to the LianCang field set. Surrounding whitespace is trimmed from
        // pihao on read.
        CreateMap<LedScreenRecordDto, FLGRecordViewModel>()
            .ForMember(_ => _.mingcheng, opts => opts.MapFrom(s => s.GetProperty<string>("mingcheng")))
            .ForMember(_ => _.date, opts => opts.MapFrom(s => s.GetProperty<string>("date")))
            .ForMember(_ => _.guige, opts => opts.MapFrom(s => s.GetProperty<string>("guige")))
            .ForMember(_ => _.shuliang, opts => opts.MapFrom(s => s.GetProperty<string>("shuliang")))
            .ForMember(_ => _.changjia, opts => opts.MapFrom(s => s.GetProperty<string>("changjia")))
            .ForMember(_ => _.pihao, opts => opts.MapFrom((s, d) => s.GetProperty<string>("pihao")?.Trim()))
            .ForMember(_ => _.wendu, opts => opts.MapFrom(s => s.GetProperty<string>("wendu")))
            .ForMember(_ => _.zhuangtai, opts => opts.MapFrom(s => s.GetProperty<int>("zhuangtai")))
            .ForMember(_ => _.jieguo, opts => opts.MapFrom(s => s.GetProperty<int>("jieguo")));

        // Writes the same keys that the map above reads, including pihao and wendu.
        CreateMap<FLGRecordViewModel, UpdateLedScreenRecordDto>()
            .ForMember(_ => _.ExtraProperties, opts =>
                opts.MapFrom((s, d) =>
                {
                    d.SetProperty("mingcheng", s.mingcheng);
                    d.SetProperty("date", s.date);
                    d.SetProperty("guige", s.guige);
                    d.SetProperty("shuliang", s.shuliang);
                    d.SetProperty("changjia", s.changjia);
                    // Stores the trimmed batch number followed by one space. For example, "  A12 "
                    // is saved as "A12 ", and the read map trims it back to "A12". A null pihao is
                    // saved as " ", because concatenation treats null as empty.
                    d.SetProperty("pihao", s.pihao?.Trim() + " ");
                    d.SetProperty("wendu", s.wendu);
                    d.SetProperty("zhuangtai", s.zhuangtai);
                    d.SetProperty("jieguo", s.jieguo);
                    return d.ExtraProperties;
                }));

        // The history DTO and view model map in both directions through separate create-update
        // types.
        CreateMap<LedScreenRecordHistoryDto, CreateEditLedScreenRecordHistoryViewModel>();
        CreateMap<CreateEditLedScreenRecordHistoryViewModel, CreateUpdateLedScreenRecordHistoryDto>();
    }
}
