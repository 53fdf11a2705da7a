/*
 * Fills the main form's campaign grid with one row per campaign. The first column shows name,
 * status, creation time and processed count, and the second shows ProgressFront.
 * CarregeAndamentoDasCampanhas is the entry point for any thread: it hands the list to the UI
 * thread through a delegate bound to DefinirCarregeAndamentoDasCampanhas.
 */
using BootWhats.Classes.Model;
using System;
using System.Collections.Generic;

namespace BootWhats.Handlers.Extension.MasterFormExtension
{
    public static class CampanhaExtend
    {
        private delegate void SetCarregeAndamentoDasCampanhasCallback(List<CampanhaGridModel> campanhas);

        public static void PopulardataGridViewCampanhas(this MasterForm masterForm, List<CampanhaGridModel> campanhas) 
        {
            // The grid is cleared first, so each call replaces the whole list instead of appending
            // to it.
            masterForm.dataGridViewCampanhas.Rows.Clear();
            foreach (var item in campanhas)
            {
                // A row that fails to add is skipped on its own, and the remaining campaigns are
                // still listed.
                try
                {
                    masterForm.dataGridViewCampanhas.Rows.Add("Nome: " + item.TitulodaCampanha + " " + item.StatusDoEnvio + " " + $"Criada: {item.DataCriado}" + System.Environment.NewLine + item.QuantidadeProcessada + " ", item.ProgressFront);
                }
                catch (Exception)
                {
                }
            }
            masterForm.dataGridViewCampanhas.RowHeadersVisible = false;
        }

        public static void DefinirCarregeAndamentoDasCampanhas(this MasterForm masterForm, List<CampanhaGridModel> campanhas) 
        {
            PopulardataGridViewCampanhas(masterForm, campanhas);
        }
         
        public static void CarregeAndamentoDasCampanhas(this MasterForm masterForm, List<CampanhaGridModel> campanhas)
        {
            if (masterForm.InvokeRequired)
            {
                SetCarregeAndamentoDasCampanhasCallback d = new SetCarregeAndamentoDasCampanhasCallback(masterForm.DefinirCarregeAndamentoDasCampanhas);
                masterForm.Invoke(d, new object[] { campanhas });
            }
            else
            {
                PopulardataGridViewCampanhas(masterForm, campanhas); 
            }
        }
    }
}
