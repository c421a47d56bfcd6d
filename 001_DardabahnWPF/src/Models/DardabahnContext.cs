/*
 * Maps the seven entity classes onto tables of a MySQL/MariaDB database through EF Core, and each
 * DbSet is the entry point for queries and changes on one table. OnModelCreating first sets the
 * character set and collation. Then for each entity it sets the key, table name, column names and
 * types, indexes and foreign-key links. Last, it passes the builder to OnModelCreatingPartial so
 * that another part of this partial class can extend the model. Team is the parent of Auto,
 * Mitglied, Rennstrecke and Teilnahme; Rennstrecke is the parent of Veranstaltung, Veranstaltung
 * of Teilnahme, and Teilnahme of Rennen.
 */
using Microsoft.EntityFrameworkCore;

namespace Dardabahn_WPF.Models;

public partial class DardabahnContext : DbContext
{
    /// <summary>
    /// With no options passed in, the provider and connection come entirely from OnConfiguring.
    /// </summary>
    public DardabahnContext()
    {
    }

    /// <summary>
    /// For callers that build their own DbContextOptions; EF Core still calls OnConfiguring
    /// afterwards.
    /// </summary>
    public DardabahnContext(DbContextOptions<DardabahnContext> options)
        : base(options)
    {
    }

    /// <summary>
    /// Virtual, so a derived context or a test double can replace the sets.
    /// </summary>
    public virtual DbSet<Auto> Autos { get; set; }

    public virtual DbSet<Mitglied> Mitglieds { get; set; }

    public virtual DbSet<Rennen> Rennens { get; set; }

    public virtual DbSet<Rennstrecke> Rennstreckes { get; set; }

    public virtual DbSet<Team> Teams { get; set; }

    public virtual DbSet<Teilnahme> Teilnahmes { get; set; }

    public virtual DbSet<Veranstaltung> Veranstaltungs { get; set; }

    /// <summary>
    /// The server version is parsed from a fixed string rather than detected, so no connection is
    /// opened just to configure the provider.
    /// </summary>
    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder) => optionsBuilder.UseMySql("server=localhost;user=root;database=dardabahn", Microsoft.EntityFrameworkCore.ServerVersion.Parse("10.4.32-mariadb"));

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // Default collation and character set for the whole model, used when EF Core creates or
        // compares the schema.
        modelBuilder
            .UseCollation("utf8mb4_general_ci")
            .HasCharSet("utf8mb4");

        modelBuilder.Entity<Auto>(entity =>
        {
            // MySQL names every primary key PRIMARY, so the model uses that name too.
            entity.HasKey(e => e.AutoId).HasName("PRIMARY");

            entity.ToTable("auto");

            // The second argument is the index's name in the database.
            entity.HasIndex(e => e.TeamId, "Team_ID");

            // C# names without underscores map to underscored columns, for example AutoId to
            // Auto_ID.
            entity.Property(e => e.AutoId)
                .HasColumnType("int(11)")
                .HasColumnName("Auto_ID");
            // At most 255 characters in the column.
            entity.Property(e => e.Farbe).HasMaxLength(255);
            entity.Property(e => e.TeamId)
                .HasColumnType("int(11)")
                .HasColumnName("Team_ID");

            // Each Auto points to its Team through TeamId, and Team.Autos is the reverse side of
            // the same link.
            entity.HasOne(d => d.Team).WithMany(p => p.Autos)
                .HasForeignKey(d => d.TeamId)
                .HasConstraintName("auto_ibfk_1");
        });

        modelBuilder.Entity<Mitglied>(entity =>
        {
            entity.HasKey(e => e.MitgliedId).HasName("PRIMARY");

            entity.ToTable("mitglied");

            entity.HasIndex(e => e.TeamId, "Team_ID");

            entity.Property(e => e.MitgliedId)
                .HasColumnType("int(11)")
                .HasColumnName("Mitglied_ID");
            // No HasColumnName here, so the column keeps the property name Alter.
            entity.Property(e => e.Alter).HasColumnType("int(11)");
            entity.Property(e => e.Nachname).HasMaxLength(255);
            entity.Property(e => e.TeamId)
                .HasColumnType("int(11)")
                .HasColumnName("Team_ID");
            entity.Property(e => e.Vorname).HasMaxLength(255);

            // TeamId is nullable, so a member can exist without a team.
            entity.HasOne(d => d.Team).WithMany(p => p.Mitglieds)
                .HasForeignKey(d => d.TeamId)
                .HasConstraintName("mitglied_ibfk_1");
        });

        modelBuilder.Entity<Rennen>(entity =>
        {
            entity.HasKey(e => e.RennenId).HasName("PRIMARY");

            entity.ToTable("rennen");

            entity.HasIndex(e => e.TeilnahmeId, "Teilnahme_ID");

            entity.Property(e => e.RennenId)
                .HasColumnType("int(11)")
                .HasColumnName("Rennen_ID");
            // float(5,3) means five digits with three after the point, so the largest value is
            // 99.999.
            entity.Property(e => e.Endzeit).HasColumnType("float(5,3)");
            entity.Property(e => e.Startzeit).HasColumnType("float(5,3)");
            entity.Property(e => e.Szenarien).HasMaxLength(255);
            entity.Property(e => e.TeilnahmeId)
                .HasColumnType("int(11)")
                .HasColumnName("Teilnahme_ID");

            // Each Rennen hangs under one Teilnahme, which lists it in Rennens.
            entity.HasOne(d => d.Teilnahme).WithMany(p => p.Rennens)
                .HasForeignKey(d => d.TeilnahmeId)
                .HasConstraintName("rennen_ibfk_1");
        });

        modelBuilder.Entity<Rennstrecke>(entity =>
        {
            entity.HasKey(e => e.RennstreckenId).HasName("PRIMARY");

            entity.ToTable("rennstrecke");

            entity.HasIndex(e => e.TeamId, "Team_ID");

            entity.Property(e => e.RennstreckenId)
                .HasColumnType("int(11)")
                .HasColumnName("Rennstrecken_ID");
            entity.Property(e => e.TeamId)
                .HasColumnType("int(11)")
                .HasColumnName("Team_ID");

            entity.HasOne(d => d.Team).WithMany(p => p.Rennstreckes)
                .HasForeignKey(d => d.TeamId)
                .HasConstraintName("rennstrecke_ibfk_1");
        });

        // Team has no foreign keys of its own; other tables point to it.
        modelBuilder.Entity<Team>(entity =>
        {
            entity.HasKey(e => e.TeamId).HasName("PRIMARY");

            entity.ToTable("team");

            entity.Property(e => e.TeamId)
                .HasColumnType("int(11)")
                .HasColumnName("Team_ID");
            entity.Property(e => e.Name).HasMaxLength(255);
        });

        // Teilnahme has two foreign keys, one to Team and one to Veranstaltung, each with its own
        // index.
        modelBuilder.Entity<Teilnahme>(entity =>
        {
            entity.HasKey(e => e.TeilnahmeId).HasName("PRIMARY");

            entity.ToTable("teilnahme");

            entity.HasIndex(e => e.TeamId, "Team_ID");

            entity.HasIndex(e => e.VeranstaltungsId, "Veranstaltungs_ID");

            entity.Property(e => e.TeilnahmeId)
                .HasColumnType("int(11)")
                .HasColumnName("Teilnahme_ID");
            // MySQL datetime stores no time zone, so the Kind of a DateTime is lost on save.
            entity.Property(e => e.Datum).HasColumnType("datetime");
            entity.Property(e => e.TeamId)
                .HasColumnType("int(11)")
                .HasColumnName("Team_ID");
            entity.Property(e => e.VeranstaltungsId)
                .HasColumnType("int(11)")
                .HasColumnName("Veranstaltungs_ID");

            entity.HasOne(d => d.Team).WithMany(p => p.Teilnahmes)
                .HasForeignKey(d => d.TeamId)
                .HasConstraintName("teilnahme_ibfk_1");

            // The navigation is called Veranstaltungs to match the property on Teilnahme.
            entity.HasOne(d => d.Veranstaltungs).WithMany(p => p.Teilnahmes)
                .HasForeignKey(d => d.VeranstaltungsId)
                .HasConstraintName("teilnahme_ibfk_2");
        });

        modelBuilder.Entity<Veranstaltung>(entity =>
        {
            entity.HasKey(e => e.VeranstaltungsId).HasName("PRIMARY");

            entity.ToTable("veranstaltung");

            entity.HasIndex(e => e.RennstreckenId, "Rennstrecken_ID");

            entity.Property(e => e.VeranstaltungsId)
                .HasColumnType("int(11)")
                .HasColumnName("Veranstaltungs_ID");
            entity.Property(e => e.RennstreckenId)
                .HasColumnType("int(11)")
                .HasColumnName("Rennstrecken_ID");

            // The navigation Rennstrecken leads to a single Rennstrecke;
            // Rennstrecke.Veranstaltungs is the reverse side.
            entity.HasOne(d => d.Rennstrecken).WithMany(p => p.Veranstaltungs)
                .HasForeignKey(d => d.RennstreckenId)
                .HasConstraintName("veranstaltung_ibfk_1");
        });

        // Runs last, so additions in another part of the class can override the settings above.
        OnModelCreatingPartial(modelBuilder);
    }

    /// <summary>
    /// If no other part of the class implements this, the call above does nothing.
    /// </summary>
    partial void OnModelCreatingPartial(ModelBuilder modelBuilder);
}
