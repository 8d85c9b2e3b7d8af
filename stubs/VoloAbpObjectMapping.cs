// Stand-in for ABP's Volo.Abp.ObjectMapping and its AutoMapper integration: hands each map on to
// AutoMapper, with the profiles the modules register.
using AutoMapper;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.ObjectMapping;

public interface IObjectMapper
{
    TDestination Map<TSource, TDestination>(TSource source);

    TDestination Map<TSource, TDestination>(TSource source, TDestination destination);
}

public class AutoMapperObjectMapper : IObjectMapper, ITransientDependency
{
    private readonly IMapper _mapper;

    public AutoMapperObjectMapper(IMapper mapper)
    {
        _mapper = mapper;
    }

    public TDestination Map<TSource, TDestination>(TSource source) => _mapper.Map<TSource, TDestination>(source);

    public TDestination Map<TSource, TDestination>(TSource source, TDestination destination) =>
        _mapper.Map(source, destination);
}
