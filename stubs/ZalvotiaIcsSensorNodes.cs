// Stand-in for the product's Weight and Temperature modules: their sensor nodes are those listed
// under "Weight:Nodes" and "Temperature:Nodes" in the host's settings.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.LedScreen.Stubs;

namespace Zalvotia.Ics.LedScreen.Stubs
{
    public class SensorNodeDto : EntityDto<Guid>
    {
        public string Name { get; set; }
    }

    public abstract class ConfiguredNodeAppService : ITransientDependency
    {
        private readonly IConfiguration _configuration;
        private readonly string _section;

        protected ConfiguredNodeAppService(IConfiguration configuration, string section)
        {
            _configuration = configuration;
            _section = section;
        }

        public Task<ListResultDto<SensorNodeDto>> GetAllListAsync() =>
            Task.FromResult(new ListResultDto<SensorNodeDto>(
                _configuration.GetSection(_section).Get<List<SensorNodeDto>>() ?? new()));
    }
}

namespace Zalvotia.Ics.Weight.Infos
{
    public interface IWeightClientNodeAppService
    {
        Task<ListResultDto<SensorNodeDto>> GetAllListAsync();
    }

    public class WeightClientNodeAppService : ConfiguredNodeAppService, IWeightClientNodeAppService
    {
        public WeightClientNodeAppService(IConfiguration configuration) : base(configuration, "Weight:Nodes")
        {
        }
    }
}

namespace Zalvotia.Ics.Temperature.Infos
{
    public interface ITemperatureNodeAppService
    {
        Task<ListResultDto<SensorNodeDto>> GetAllListAsync();
    }

    public class TemperatureNodeAppService : ConfiguredNodeAppService, ITemperatureNodeAppService
    {
        public TemperatureNodeAppService(IConfiguration configuration) : base(configuration, "Temperature:Nodes")
        {
        }
    }
}
