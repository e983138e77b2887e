// Stand-in for ABP's Volo.Abp.EntityFrameworkCore, not served here.
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Volo.Abp.EntityFrameworkCore.Modeling;

public static class AbpEntityTypeBuilderExtensions
{
    public static void ConfigureByConvention(this EntityTypeBuilder b)
    {
        // Sets only this token, whereas ABP's version also maps further conventions.
        b.Property<string>("ConcurrencyStamp").IsConcurrencyToken();
    }
}
