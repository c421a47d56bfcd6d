/*
 * EF Core context for the MySQL database, with one DbSet per table. The controllers create and
 * dispose one instance per call.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using static System.Net.Mime.MediaTypeNames;

namespace Dardabahn_WPF.Models;

public partial class DardabahnContext : DbContext
{
    /// <summary>
    /// The controllers use this parameterless constructor, and all settings come from
    /// OnConfiguring.
    /// </summary>
    public DardabahnContext()
    {
        
    }
    public virtual DbSet<Auto> Autos { get; set; }

    public virtual DbSet<Mitglied> Mitglieds { get; set; }

    public virtual DbSet<Rennen> Rennens { get; set; }

    public virtual DbSet<Rennstrecke> Rennstreckes { get; set; }

    public virtual DbSet<Team> Teams { get; set; }

    public virtual DbSet<Teilnahme> Teilnahmes { get; set; }

    public virtual DbSet<Veranstaltung> Veranstaltungs { get; set; }

    /// <summary>
    /// The server version is given explicitly, so the provider does not need to query the server
    /// for it.
    /// </summary>
    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
#warning To protect potentially sensitive information in your connection string, you should move it out of source code. You can avoid scaffolding the connection string by using the Name= syntax to read it from configuration - see https://go.microsoft.com/fwlink/?linkid=2131148. For more guidance on storing connection strings, see https://go.microsoft.com/fwlink/?LinkId=723263.
        => optionsBuilder.UseMySql("server=localhost;user=root;database=Dardabahn;port=3306", Microsoft.EntityFrameworkCore.ServerVersion.Parse("8.0.23-mysql"));

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // These keys must be declared because EF's naming rule looks for Id or the type name plus
        // Id. For these types that gives RennstreckeId and VeranstaltungId, which differ from
        // RennstreckenId and VeranstaltungsId.
        modelBuilder.Entity<Rennstrecke>().HasKey(e => e.RennstreckenId);
        modelBuilder.Entity<Veranstaltung>().HasKey(e => e.VeranstaltungsId);
    }
}
