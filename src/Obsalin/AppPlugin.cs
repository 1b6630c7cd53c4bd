/*
 * Wraps an account as a plugin: the constructor builds a plugin form and a template form for it,
 * and Start, Stop and ResetCount forward to the plugin form. Start returns a faulted task rather
 * than throwing when the form fails to start.
 */
using Obsalin;
using Obsalin.AA_701dubicarscom;
using Obsalin.Shared;
using Microsoft.CSharp.RuntimeBinder;
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Obsalin
{
    public class AppPlugin : IPlugin2
    {
        public readonly Account Account;
        public readonly FrmDubicarsCom FrmPlugin;
        public readonly FrmTemplate FrmTemplate;

        public AppPlugin(Account account, dynamic frmMenu)
        {
            this.Account = account;
            FrmPlugin = new FrmDubicarsCom(account, frmMenu);
            // Must come after FrmPlugin is assigned, since the template is given that form.
            FrmTemplate = new FrmTemplate(account, frmMenu, FrmPlugin);
        }

        public string Name()
        {
            // Account code and id are joined by a string decoded at runtime through Module1.SERT.
            return Account.Code + Module1.SERT("熆", 532640171) + Account.Id;
        }

        public FrmTemplate PluginForm()
        {
            return this.FrmTemplate;
        }

        public Task Start()
        {
            try
            {
                FrmPlugin.Start();
                return Task.CompletedTask;
            }
            catch (Exception ex)
            {
                return Task.FromException(ex);
            }
        }

        public void Stop()
        {
            FrmPlugin.Close();
        }

        public void ResetCount()
        {
            this.FrmPlugin.ResetCount();
        }
    }
}
