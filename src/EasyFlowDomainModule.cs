/*
 * Declares the domain layer as an ABP module that configures nothing itself.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.EasyFlow;

public class EasyFlowDomainModule : AbpModule;
