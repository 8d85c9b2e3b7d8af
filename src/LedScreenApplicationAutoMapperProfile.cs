/*
 * Declares the entity and DTO maps the app services use through the object mapper; members match
 * by name, so a destination member with no matching source stays at its default.
 */
using AutoMapper;
using Zalvotia.Ics.LedScreen.Clients;
using Zalvotia.Ics.LedScreen.Infos.Dtos;
using Zalvotia.Ics.LedScreen.Records;
using Zalvotia.Ics.LedScreen.Records.Dtos;

namespace Zalvotia.Ics.LedScreen;

/// <summary>
/// ClientName and NodeName are read from the Client and Node navigations.
/// </summary>
public class LedScreenApplicationAutoMapperProfile : Profile
{
    public LedScreenApplicationAutoMapperProfile()
    {
        CreateMap<LedScreenClient, LedScreenClientDto>();
        CreateMap<CreateUpdateLedScreenClientDto, LedScreenClient>();
        CreateMap<LedScreenClientNode, LedScreenClientNodeDto>();
        CreateMap<CreateLedScreenClientNodeDto, LedScreenClientNode>();
        // Used by UpdateAsync to map onto an existing node, overwriting its fields, nulls
        // included.
        CreateMap<UpdateLedScreenClientNodeDto, LedScreenClientNode>();
        CreateMap<LedScreenRecord, LedScreenRecordDto>();
        CreateMap<CreateLedScreenRecordDto, LedScreenRecord>();
    }
}
