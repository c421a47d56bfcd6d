/*
 * Adds, lists, filters, changes and removes Auto rows through one shared EF Core context, and
 * shows any exception in a WPF message box instead of rethrowing it. After an error the read
 * methods return null, so callers must check for it. After a failed write the change tracker is
 * cleared, so the rejected entity is not sent again by the next SaveChanges.
 */
using Dardabahn_WPF.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Dardabahn_WPF.Controller
{
    class AutoController
    {
        /// <summary>
        /// Every method works on this one caller-supplied context, so entities it tracks carry over
        /// from one call to the next.
        /// </summary>
        internal DardabahnContext ctx;

        public AutoController(DardabahnContext ctx)
        {
            this.ctx = ctx;
        }

        public void Create(Auto a)
        {
            try
            {
                ctx.Autos.Add(a);
                ctx.SaveChanges();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // Without this the failed entity would stay marked Added, and every later
                // SaveChanges would fail on it again.
                ctx.ChangeTracker.Clear();
            }
        }

        public List<Auto> ReadAll()
        {
            try
            {
                return ctx.Autos.ToList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        public List<Auto> ReadByTeamID(int id)
        {
            try
            {
                return ctx.Autos.Where(x => x.TeamId == id).ToList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        public List<ShortAuto> ReadByTeamIDkurz(int id)
        {
            try
            {
                // EF Core runs the projection and filter as one query, so only these three columns
                // are read.
                return ctx.Autos.Select(A => new ShortAuto { AutoId = A.AutoId , Farbe = A.Farbe , TeamId = A.TeamId }).Where(A => A.TeamId == id).ToList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        public void Update(Auto a)
        {
            try
            {
                // Only a.AutoId is used for the lookup; if no row matches, response is null, the
                // next line throws, and the catch reports it.
                var response = ctx.Autos.FirstOrDefault(A => A.AutoId == a.AutoId);
                // Only Farbe is copied over; any other changes made on a are ignored.
                response.Farbe = a.Farbe;
                ctx.Autos.Update(response);
                ctx.SaveChanges();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                ctx.ChangeTracker.Clear();
                return;
            }
        }

        public void Delete(Auto a)
        {
            try
            {
                // A missing row reaches Remove as null, which throws and ends in the catch.
                var response = ctx.Autos.FirstOrDefault(A => A.AutoId == a.AutoId);
                ctx.Autos.Remove(response);
                ctx.SaveChanges();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                ctx.ChangeTracker.Clear();
                return;
            }
        }

    }
}
