/*
 * Looks up an error code in the OSC_APP_ERREUR table and returns its label and type code as a
 * FormatedError, filling up to three placeholders from a value list. The class is marked obsolete
 * with the error flag set, so any code that references it fails to compile. Every overload funnels
 * into the four-argument Format, which opens a connection, runs the query and builds the result.
 */
using System;
using System.Data;
using Pribenia.Tortetec.Technique.Data;
using Pribenia.Tortetec.Technique;


namespace Pribenia.Tortetec.Technique.Exceptions
{
    [Obsolete("This method has been replaced by Pribenia.Fwfc.Referentiel.Erreurs", true)]
    public class ExceptionFormatter
    {

        const string selectErreur = 
"SELECT LIB_ERREUR, COD_TYPEERREUR\r\n" +
"              FROM OSC_APP_ERREUR\r\n" +
"             WHERE COD_ERREUR = :COD_ERREUR";
 

        public static FormatedError Format(RegleGestionMetier regle)
        {
            // The regle's own Libelle is passed as the default label, and the looked-up label and
            // type code are written back into regle.
            FormatedError erreur = ExceptionFormatter.Format(regle.Code, regle.ListeValeur, regle.Libelle);
            regle.Libelle = erreur.Libelle;
            regle.CodeErreur = erreur.CodeTypeErreur;

            return erreur;
        }

        public static FormatedError Format(string codeErreur)
        {
            string[] listeValeur = new string[0];
            return ExceptionFormatter.Format(codeErreur, listeValeur, null);
        }

        public static FormatedError Format(string codeErreur, string valeur)
        {
            string[] listeValeur = new string[] { valeur };
            return ExceptionFormatter.Format(codeErreur, listeValeur, null);
        }
        
        public static FormatedError Format(string codeErreur, string[] listeValeur,  string libelleDefault)
        {
            // Type code used when the query returns no row.
            int codeType = 200;
            string libelle = libelleDefault;

            // On va chercher l'erreur dans la table OSC_APP_ERREUR
            DbHelper helper = new DbHelper(ConnectionManager.PRIBENIA_TORTETEC_ConnectionStringName);
            using (System.Data.Common.DbConnection connection = helper.GetConnection())
            {
                System.Data.Common.DbParameter[] commandparameters = new System.Data.Common.DbParameter[] {                        
                        helper.CreateParameterOracle("COD_ERREUR",  System.Data.OracleClient.OracleType.VarChar, codeErreur)
                    };

                using (IDataReader reader = helper.ExecuteReader(connection, CommandType.Text, selectErreur, commandparameters))
                {
                    // Each row overwrites libelle and codeType, so with several rows the last one
                    // wins.
                    while (reader.Read())
                    {
                        libelle = reader["LIB_ERREUR"].ToString();
                        codeType = Convert.ToInt32(reader["COD_TYPEERREUR"]);

                        // On formate le message avec le paramètre
                        if (libelle != null)
                        {
                            // Placeholders are filled only when enough values exist: label
                            // "Montant #1# invalide" with ["12"] becomes "Montant 12 invalide",
                            // while "#2#" with one value stays as written.
                            if (libelle.Contains("#1#") && listeValeur != null && listeValeur.Length >= 1)
                                libelle = libelle.Replace("#1#", listeValeur[0]);

                            if (libelle.Contains("#2#") && listeValeur != null && listeValeur.Length >= 2)
                                libelle = libelle.Replace("#2#", listeValeur[1]);

                            if (libelle.Contains("#3#") && listeValeur != null && listeValeur.Length >= 3)
                                libelle = libelle.Replace("#3#", listeValeur[2]);
                        }
                    }
                }
            }
            
            // A null label is possible only when no row was read and no default label was given.
            if(libelle == null)
                libelle =  "Aucune information dans la table OSC_APP_PARAMETRE pour l'erreur metier " + codeErreur;


            return new FormatedError(codeType, codeErreur, libelle);
        }
    }
}
