/*
 * EF Core context over clients, nodes and records for the three app services; its model setup adds
 * only the record extra-property conversion.
 */
using System.Text.Json;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Data;
using Zalvotia.Ics.LedScreen.Clients;
using Zalvotia.Ics.LedScreen.Records;

namespace Zalvotia.Ics.LedScreen.EntityFrameworkCore;

public class LedScreenDbContext : DbContext
{
    public DbSet<LedScreenClient> Clients { get; set; }
    public DbSet<LedScreenClientNode> ClientNodes { get; set; }
    public DbSet<LedScreenRecord> Records { get; set; }

    public LedScreenDbContext(DbContextOptions<LedScreenDbContext> options) : base(options)
    {
    }

    /// <summary>
    /// Because the column is plain JSON text, a saved int 5 reads back as a Number JsonElement and
    /// a string as a String one, so readers convert them, as GetProperty&lt;T&gt; does.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // A record's extra properties are stored as JSON text and read back as JsonElement values.
        modelBuilder.Entity<LedScreenRecord>().Property(r => r.ExtraProperties).HasConversion(
            p => JsonSerializer.Serialize(p, JsonSerializerOptions.Default),
            s => JsonSerializer.Deserialize<ExtraPropertyDictionary>(s, JsonSerializerOptions.Default));
    }
}
