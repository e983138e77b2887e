/*
 * Registers the EasyFlow context with ABP dependency injection and binds each entity to its own
 * repository class. Injected repositories for FlowRecord and FlowRecordChecker then resolve to the
 * classes whose WithDetailsAsync applies IncludeDetails.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.EasyFlow.Records;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.DependencyInjection;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.EasyFlow.EntityFrameworkCore;

[DependsOn(
    typeof(EasyFlowDomainModule),
    typeof(AbpEntityFrameworkCoreModule)
  )]
public class EasyFlowEntityFrameworkCoreModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {

        context.Services.AddAbpDbContext<EasyFlowDbContext>(options =>
        {
            // These bindings send repository calls for each entity through its custom class
            // instead of a generic one.
            options.AddRepository<FlowRecord, FlowRecordRepository>();
            options.AddRepository<FlowRecordChecker, FlowRecordCheckerRepository>();
        });
    }
}
