namespace time.track.logic.Resources.Localization {
    using System;
    
    
    /// <summary>
    ///   Uma classe de recurso fortemente tipificada, para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Esta classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente
    // com a opção /str das linhas de comando, ou recrie o projeto do VS.
    public partial class Resx {
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a The total amount is {0} but the sum of the parts is {1}..
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b570 {
            get {
                // The key keeps its hyphens while the property name swaps them for underscores and
                // adds a leading underscore, since a C# identifier cannot start with a digit or
                // hold a hyphen. Renaming the property leaves the key alone, but changing the key
                // string breaks the lookup.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b570", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a With the "Icon" field.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b571 {
            get {
                // The key is looked up on every read and nothing is cached here. If no resource
                // with this key is found for the culture or its fallbacks, GetString returns null,
                // so callers that concatenate or format the result should allow for that.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b571", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a visitantes found.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b572 {
            get {
                // Only the last segment of the key differs from its neighbours, so a one-character
                // slip in the key string silently reads another entry.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b572", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a État mis à jour.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b573 {
            get {
                // The value is whatever the resource file holds for the active culture. The
                // language of the default text does not have to match the language of the key's
                // neighbours.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b573", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a The delete command was not successful, please check your credentials..
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b575 {
            get {
                // This text matches the entry read at line 266 under a different key. Editing one
                // does not update the other.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b575", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a The label "Pattern"was not found in the .gp template file..
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b576 {
            get {
                // The key must match the resource file entry exactly. GetString compares names
                // case-sensitively by default.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b576", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Error connection to the HTTP service..
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b577 {
            get {
                // Returns the raw text. Any formatting or trimming is left to the caller.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b577", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a The New command was not successful, please check your credentials..
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b578 {
            get {
                // Callers pick between this entry and its delete and print counterparts by key, so
                // keep them distinct when editing the resource file.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b578", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Error in the BPL file. Error editing the gp file..
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b579 {
            get {
                // Lookups go through the shared ResourceManager, so each read reflects the culture
                // passed at call time.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b579", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a The total amount is {0} but the sum of the parts is {1}..
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b580 {
            get {
                // The text carries two placeholders, {0} and {1}. Format it with exactly two
                // arguments, because string.Format throws a FormatException if an index exceeds
                // the supplied arguments. For example, passing 10 and 7 yields "The total amount
                // is 10 but the sum of the parts is 7.".
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b580", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a The print command was not successful, please check your credentials..
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b581 {
            get {
                // This text matches the entry read at line 593 under a different key, so
                // translations can drift apart if only one is edited.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b581", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a The HTTP structure is incorrect..
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b582 {
            get {
                // This entry is read as plain text with no placeholders, so no formatting is
                // needed.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b582", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Color attribute parsing error.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b583 {
            get {
                // This entry is read as plain text with no placeholders.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b583", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a The field {0} has a font that is not a {1}.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b584 {
            get {
                // The text expects two format arguments, {0} and {1}. Passing only one makes
                // string.Format throw.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b584", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Identification.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b585 {
            get {
                // This entry is read as plain text with no placeholders.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b585", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Unsent Commands.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b586 {
            get {
                // This entry is read as plain text with no placeholders.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b586", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Unrecognized label "{0}".
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b587 {
            get {
                // The text holds a single placeholder {0} inside quote marks. Passing the label as
                // the argument yields, for example, Unrecognized label "X" for the value X.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b587", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Access token is not valid..
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b588 {
            get {
                // This entry is read as plain text with no placeholders.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b588", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a The field {0} has a size that is not a {1}.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b589 {
            get {
                // The text expects two format arguments, {0} and {1}, the same as the entry read
                // at line 140.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b589", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a 2017.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b590 {
            get {
                // The value is returned as a string, not a number. A caller that needs an integer
                // must parse it, and parsing fails if a translation changes the text.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b590", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Circuitos found.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b591 {
            get {
                // This entry is read as plain text with no placeholders.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b591", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Zona horaria.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b592 {
            get {
                // This entry is read as plain text with no placeholders.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b592", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Configurações.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b593 {
            get {
                // This entry is read as plain text with no placeholders.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b593", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Please change password.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b594 {
            get {
                // This entry is read as plain text with no placeholders.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b594", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a The import/export action was not registered..
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b595 {
            get {
                // This entry is read as plain text with no placeholders.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b595", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Error starting the HTTP server..
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b596 {
            get {
                // This entry is read as plain text with no placeholders.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b596", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Error connection from the HTTP client..
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b597 {
            get {
                // This entry is read as plain text with no placeholders.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b597", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a The delete command was not successful, please check your credentials..
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b598 {
            get {
                // This text is the same as the entry read at line 59. The two keys are separate
                // entries and are translated separately.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b598", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Calle 1.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b599 {
            get {
                // This entry is read as plain text with no placeholders.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b599", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Compañer.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b606 {
            get {
                // The numbering of the keys jumps here. The key string alone decides which entry
                // is read, so the gap has no effect on lookup.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b606", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Father Library.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b607 {
            get {
                // This entry is read as plain text with no placeholders.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b607", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Visitante.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b608 {
            get {
                // This entry is read as plain text with no placeholders.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b608", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Parking Lot.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b609 {
            get {
                // This entry is read as plain text with no placeholders.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b609", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Ponto Elétrico.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b610 {
            get {
                // This text differs from the one read at line 374 only in spelling, and each is
                // kept under its own key.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b610", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Email sent to device.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b611 {
            get {
                // This entry is read as plain text with no placeholders.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b611", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Teste CFC.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b612 {
            get {
                // This entry is read as plain text with no placeholders.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b612", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a MyPage.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b613 {
            get {
                // This text matches the entry read at line 476 under a different key.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b613", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a All users.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b614 {
            get {
                // This entry and the "All ..." entries that follow are separate keys. Each one
                // must exist in the resource file, or its lookup returns null.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b614", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Official Monument.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b615 {
            get {
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b615", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Ponto Eletrónico.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b616 {
            get {
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b616", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a All companys.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b617 {
            get {
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b617", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a All Family.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b618 {
            get {
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b618", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a All board.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b619 {
            get {
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b619", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a All suppliers.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b620 {
            get {
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b620", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a All Department.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b621 {
            get {
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b621", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a All States.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b622 {
            get {
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b622", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Acces.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b623 {
            get {
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b623", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a fasdm asdm sa,.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b624 {
            get {
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b624", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Teste PC.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b625 {
            get {
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b625", resourceCulture);
            }
        }
        
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b626 {
            get {
                // This property has no summary, so its text is visible only in the resource file.
                // Its lookup behaves the same as every other property's.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b626", resourceCulture);
            }
        }
        
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b627 {
            get {
                // This property has no summary either. A null result is possible here too if the
                // key is absent for the culture chain.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b627", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a MyPage.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b628 {
            get {
                // This text matches the entry read at line 347.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b628", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Delete command sending email..
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b629 {
            get {
                // This entry is read as plain text with no placeholders.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b629", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a New command sending email..
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b630 {
            get {
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b630", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Print command sending email..
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b631 {
            get {
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b631", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Some Devices have coordinates set without being assigned in a Department. To change this configuration, please contact support or visit the Help Area.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b632 {
            get {
                // The text continues the entry read at line 521 but ends with a different
                // instruction. They are separate keys, so each is edited independently.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b632", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Some Devices have coordinates set without being assigned in a Department. To change this configuration, please enter Master Data Management -&gt; Departments -&gt; and edit the Department you need to..
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b633 {
            get {
                // The stored text contains "->". The summary shows it as "-&gt;" only because of
                // XML escaping in the doc comment.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b633", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Exchange command sending email..
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b634 {
            get {
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b634", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Supplies.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b635 {
            get {
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b635", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Casa de Render.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b636 {
            get {
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b636", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Test place.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b637 {
            get {
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b637", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Edit command sending email..
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b638 {
            get {
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b638", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a No limit.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b639 {
            get {
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b639", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a To assign this user an ID card, please select anyone from the combo..
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b640 {
            get {
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b640", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Print command sending email..
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b641 {
            get {
                // This text matches the entry read at line 503 under a different key.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b641", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Any.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b646 {
            get {
                // The key numbering skips again here. Lookup depends only on the string passed to
                // GetString.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b646", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a At Least.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b647 {
            get {
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b647", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Read, Check or Card, the system will display the lesser value.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b648 {
            get {
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b648", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Read.
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b649 {
            get {
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b649", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a All in check the guys who want to enter or exit will have to prove them electronic identification or, if there is not available true, asked by guard or user in place..
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b650 {
            get {
                // This entry is read as plain text with no placeholders.
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b650", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Check The biometric reader will prove them the identity of the guys who want to enter or exit..
        /// </summary>
        public static string _6ed1555a_481d_41e7_aee1_a5eea3c4b651 {
            get {
                return ResourceManager.GetString("6ed1555a-481d-41e7-aee1-a5eea3c4b651", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a A.
        /// </summary>
        public static string a {
            get {
                // The key is the single letter "a", and the name of the property matches it
                // exactly.
                return ResourceManager.GetString("a", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Absent.
        /// </summary>
        public static string AAbsent {
            get {
                return ResourceManager.GetString("AAbsent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Abbreviation.
        /// </summary>
        public static string Abbreviation {
            get {
                return ResourceManager.GetString("Abbreviation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Scale Label.
        /// </summary>
        public static string AbbreviationOfTheScale {
            get {
                return ResourceManager.GetString("AbbreviationOfTheScale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a The entry is without exit.
        /// </summary>
        public static string AbonoFault {
            get {
                return ResourceManager.GetString("AbonoFault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Abort.
        /// </summary>
        public static string Abort {
            get {
                return ResourceManager.GetString("Abort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a About.
        /// </summary>
        public static string About {
            get {
                return ResourceManager.GetString("About", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a About in Access Track.
        /// </summary>
        public static string AboutAccessTrack {
            get {
                return ResourceManager.GetString("AboutAccessTrack", resourceCulture);
            }
        }
        
        public static string AboutPageView {
            get {
                // This property has no summary. Its lookup follows the same rules as the rest,
                // including a null result if the key is absent.
                return ResourceManager.GetString("AboutPageView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a About in Time Track.
        /// </summary>
        public static string AboutTimeTrack {
            get {
                return ResourceManager.GetString("AboutTimeTrack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a About us.
        /// </summary>
        public static string AboutUs {
            get {
                return ResourceManager.GetString("AboutUs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Department.
        /// </summary>
        public static string Abp_Organizations_OrganizationUnit {
            get {
                // The key contains dots, which a C# identifier cannot hold, so the property name
                // replaces them with underscores. The key string keeps the dots.
                return ResourceManager.GetString("Abp.Organizations.OrganizationUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Absence.
        /// </summary>
        public static string Absence {
            get {
                return ResourceManager.GetString("Absence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Absence approved.
        /// </summary>
        public static string AbsenceApprovedEmployee {
            get {
                return ResourceManager.GetString("AbsenceApprovedEmployee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Day full absence.
        /// </summary>
        public static string AbsenceCompleteDay {
            get {
                return ResourceManager.GetString("AbsenceCompleteDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Export of absences.
        /// </summary>
        public static string AbsenceExport {
            get {
                return ResourceManager.GetString("AbsenceExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Partial Missing.
        /// </summary>
        public static string AbsenceFault {
            get {
                return ResourceManager.GetString("AbsenceFault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Absent (Fixed Time).
        /// </summary>
        public static string AbsenceFixPeriod {
            get {
                return ResourceManager.GetString("AbsenceFixPeriod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Absence by employee {0} dated {1} of the type {2}..
        /// </summary>
        public static string AbsenceForEmployee0WithDate1OfType2 {
            get {
                // The text takes three placeholders, {0} to {2}, in the order employee, date and
                // type. For example, passing 5, 2020-01-02 and Sick gives "Absence by employee 5
                // dated 2020-01-02 of the type Sick.".
                return ResourceManager.GetString("AbsenceForEmployee0WithDate1OfType2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Absences of the employee {0} from {1} to {2} .
        /// </summary>
        public static string AbsenceFromToForEmployee {
            get {
                // The text takes three placeholders: the employee as {0} and the range bounds as
                // {1} and {2}.
                return ResourceManager.GetString("AbsenceFromToForEmployee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Task loss.
        /// </summary>
        public static string AbsenceGerhup {
            get {
                return ResourceManager.GetString("AbsenceGerhup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a The absence(es) has been successfully removed..
        /// </summary>
        public static string AbsenceHasBeenDeletedSuccessfully {
            get {
                return ResourceManager.GetString("AbsenceHasBeenDeletedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Absence of time.
        /// </summary>
        public static string AbsenceHours {
            get {
                return ResourceManager.GetString("AbsenceHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Absence Information.
        /// </summary>
        public static string AbsenceInfo {
            get {
                return ResourceManager.GetString("AbsenceInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a The employee {0} already has {1}  Did absences in {2}.
        /// </summary>
        public static string AbsenceIsExportedInDays {
            get {
                // The text takes three placeholders, {0} to {2}. A call with fewer than three
                // arguments throws a FormatException.
                return ResourceManager.GetString("AbsenceIsExportedInDays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Absence of employee #{0}: {1}.
        /// </summary>
        public static string AbsenceOfTheEmployeeNumber {
            get {
                // The text takes two placeholders. The "#" is literal text, so {0} renders as, for
                // example, #12.
                return ResourceManager.GetString("AbsenceOfTheEmployeeNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Absence Reason.
        /// </summary>
        public static string AbsenceReason {
            get {
                return ResourceManager.GetString("AbsenceReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Absence Reason.
        /// </summary>
        public static string AbsenceReason0 {
            get {
                // The trailing digit separates this key from the "AbsenceReason" key. Both entries
                // hold the same English text but are looked up independently.
                return ResourceManager.GetString("AbsenceReason0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Reason for Absence.
        /// </summary>
        public static string AbsenceReasonForDevice {
            get {
                return ResourceManager.GetString("AbsenceReasonForDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Reason for absence sent to the device.
        /// </summary>
        public static string AbsenceReasonSentToDevice {
            get {
                return ResourceManager.GetString("AbsenceReasonSentToDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Absences.
        /// </summary>
        public static string Absences {
            get {
                return ResourceManager.GetString("Absences", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Time Off and holidays.
        /// </summary>
        public static string AbsencesAndVacations {
            get {
                return ResourceManager.GetString("AbsencesAndVacations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Report of absences and time left.
        /// </summary>
        public static string AbsencesDelays {
            get {
                return ResourceManager.GetString("AbsencesDelays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Absences due to vacations year.
        /// </summary>
        public static string AbsencesDueToVacationsOfYear {
            get {
                return ResourceManager.GetString("AbsencesDueToVacationsOfYear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Export of absences.
        /// </summary>
        public static string AbsencesExport {
            get {
                return ResourceManager.GetString("AbsencesExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a See rest of day.
        /// </summary>
        public static string AbsenceShowRest {
            get {
                return ResourceManager.GetString("AbsenceShowRest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Absences report.
        /// </summary>
        public static string AbsencesList {
            get {
                return ResourceManager.GetString("AbsencesList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Absence Management.
        /// </summary>
        public static string AbsencesManagement {
            get {
                return ResourceManager.GetString("AbsencesManagement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a  The absence(es) has not been added to the Employee.
        /// </summary>
        public static string AbsencesNotBeenAddedToTheEmployee {
            get {
                // The stored text begins with a space, which GetString returns unchanged. Trim it
                // if the leading space is not wanted.
                return ResourceManager.GetString("AbsencesNotBeenAddedToTheEmployee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Absences of employees.
        /// </summary>
        public static string AbsencesOfEmployees {
            get {
                return ResourceManager.GetString("AbsencesOfEmployees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Reasons for Absences.
        /// </summary>
        public static string AbsencesReasonPageView {
            get {
                return ResourceManager.GetString("AbsencesReasonPageView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Absences to approve.
        /// </summary>
        public static string AbsencesToApprove {
            get {
                return ResourceManager.GetString("AbsencesToApprove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Absence Types.
        /// </summary>
        public static string AbsencesType {
            get {
                return ResourceManager.GetString("AbsencesType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Absence types.
        /// </summary>
        public static string AbsencesTypes {
            get {
                return ResourceManager.GetString("AbsencesTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Type of absences.
        /// </summary>
        public static string AbsencesTypesOfTheEmployees {
            get {
                return ResourceManager.GetString("AbsencesTypesOfTheEmployees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Type of Absences to PHC.
        /// </summary>
        public static string AbsencesTypesToPhc {
            get {
                return ResourceManager.GetString("AbsencesTypesToPhc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Absence . converted successfully.
        /// </summary>
        public static string AbsenceSuccessFullyConverted {
            get {
                return ResourceManager.GetString("AbsenceSuccessFullyConverted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Absence Sum.
        /// </summary>
        public static string AbsenceSum {
            get {
                return ResourceManager.GetString("AbsenceSum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Vacations and Absence.
        /// </summary>
        public static string AbsencesVacations {
            get {
                return ResourceManager.GetString("AbsencesVacations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Management Vacations and Absence.
        /// </summary>
        public static string AbsencesVacationsPageView {
            get {
                return ResourceManager.GetString("AbsencesVacationsPageView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Absences were not added to the employee with the number.
        /// </summary>
        public static string AbsencesWereNotAddedToTheEmployeeWithTheNumber {
            get {
                return ResourceManager.GetString("AbsencesWereNotAddedToTheEmployeeWithTheNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Accept time in absences to Work Time.
        /// </summary>
        public static string AbsenceTimeAddWork {
            get {
                return ResourceManager.GetString("AbsenceTimeAddWork", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Time absences is added to the effective hours.
        /// </summary>
        public static string AbsenceTimeIsAddedToTheEffectiveHoursColumn {
            get {
                return ResourceManager.GetString("AbsenceTimeIsAddedToTheEffectiveHoursColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Total Absences.
        /// </summary>
        public static string AbsenceTotals {
            get {
                return ResourceManager.GetString("AbsenceTotals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Type Absences.
        /// </summary>
        public static string AbsenceType {
            get {
                return ResourceManager.GetString("AbsenceType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Absent count.
        /// </summary>
        public static string AbsentCount {
            get {
                return ResourceManager.GetString("AbsentCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Absenteeism.
        /// </summary>
        public static string Absenteeism {
            get {
                return ResourceManager.GetString("Absenteeism", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Absent to work.
        /// </summary>
        public static string AbsentToWork {
            get {
                return ResourceManager.GetString("AbsentToWork", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Hours of absence.
        /// </summary>
        public static string AbstentionHours {
            get {
                return ResourceManager.GetString("AbstentionHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Academic group.
        /// </summary>
        public static string AcademicGroup {
            get {
                return ResourceManager.GetString("AcademicGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a The graduations cannot be deleted because it is being used..
        /// </summary>
        public static string AcademicQualificationsCannotBeDeletedBecauseItIsBeingUsed {
            get {
                return ResourceManager.GetString("AcademicQualificationsCannotBeDeletedBecauseItIsBeingUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Accept.
        /// </summary>
        public static string Accept {
            get {
                return ResourceManager.GetString("Accept", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Accepted.
        /// </summary>
        public static string Accepted {
            get {
                return ResourceManager.GetString("Accepted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Access.
        /// </summary>
        public static string Access {
            get {
                return ResourceManager.GetString("Access", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Access to your applications and resources even when you are offline.
        /// </summary>
        public static string Access_to_your_applications_and_resources__even_when_you_are_offline {
            get {
                // The key contains spaces and a comma, and the property name replaces each of
                // those with an underscore. Comma plus space becomes a double underscore.
                return ResourceManager.GetString("Access to your applications and resources, even when you are offline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Portas.
        /// </summary>
        public static string access_track_Authorization_Roles_Role {
            get {
                // The dotted key is mapped to an underscored property name in the same way as at
                // line 752.
                return ResourceManager.GetString("access.track.Authorization.Roles.Role", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a unidades organizacionais.
        /// </summary>
        public static string access_track_MultiTenancy_Tenant {
            get {
                // The dotted key is mapped to an underscored property name in the same way as at
                // line 752.
                return ResourceManager.GetString("access.track.MultiTenancy.Tenant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Access.
        /// </summary>
        public static string Access1 {
            get {
                // The trailing digit separates this key from "Access". Both hold the same English
                // text.
                return ResourceManager.GetString("Access1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Access Granted.
        /// </summary>
        public static string AccessAllowed {
            get {
                return ResourceManager.GetString("AccessAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Access areas.
        /// </summary>
        public static string AccessAreas {
            get {
                return ResourceManager.GetString("AccessAreas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Enter data to access database NorreRel.
        /// </summary>
        public static string AccessDataBaseNorrerel {
            get {
                return ResourceManager.GetString("AccessDataBaseNorrerel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Enter the access data to the Database Eticadata.
        /// </summary>
        public static string AccessDataToDatabaseEticadata {
            get {
                return ResourceManager.GetString("AccessDataToDatabaseEticadata", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Enter the access data to the database of Access Track.
        /// </summary>
        public static string AccessDataToDatabaseOfAccessTrack {
            get {
                return ResourceManager.GetString("AccessDataToDatabaseOfAccessTrack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Access denied.
        /// </summary>
        public static string AccessDenied {
            get {
                return ResourceManager.GetString("AccessDenied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Accesses.
        /// </summary>
        public static string AccessDepend {
            get {
                return ResourceManager.GetString("AccessDepend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Access Details.
        /// </summary>
        public static string AccessDetailsReportPageView {
            get {
                return ResourceManager.GetString("AccessDetailsReportPageView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Access device.
        /// </summary>
        public static string AccessDevice {
            get {
                return ResourceManager.GetString("AccessDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Access door.
        /// </summary>
        public static string AccessDoor {
            get {
                return ResourceManager.GetString("AccessDoor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Accesses by departments.
        /// </summary>
        public static string AccessesByDepartments {
            get {
                return ResourceManager.GetString("AccessesByDepartments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Access(es) blocked successfully..
        /// </summary>
        public static string AccessesSuccessfullyBlocked {
            get {
                return ResourceManager.GetString("AccessesSuccessfullyBlocked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Access(es) unblocked successfully..
        /// </summary>
        public static string AccessesSuccessfullyUnlocked {
            get {
                return ResourceManager.GetString("AccessesSuccessfullyUnlocked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Access summary.
        /// </summary>
        public static string AccessesSummary {
            get {
                return ResourceManager.GetString("AccessesSummary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Access from.
        /// </summary>
        public static string AccessFrom {
            get {
                return ResourceManager.GetString("AccessFrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Readings management.
        /// </summary>
        public static string AccessManagement {
            get {
                return ResourceManager.GetString("AccessManagement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Access methods.
        /// </summary>
        public static string AccessMethods {
            get {
                return ResourceManager.GetString("AccessMethods", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Reading Records.
        /// </summary>
        public static string AccessMovements {
            get {
                return ResourceManager.GetString("AccessMovements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Reading Attendance records classified according to Labour Codes.
        /// </summary>
        public static string AccessMovementsAttendanceClassifiedAccordingLaborCodes {
            get {
                return ResourceManager.GetString("AccessMovementsAttendanceClassifiedAccordingLaborCodes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a This feature will only be available if the Readings are classified according to “Labour Codes”.Please contact your System Administrator.
        /// </summary>
        public static string AccessMovementsAttendanceClassifiedAccordingLaborCodesInfo {
            get {
                return ResourceManager.GetString("AccessMovementsAttendanceClassifiedAccordingLaborCodesInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Plan::AccessSchedules.
        /// </summary>
        public static string AccessSchedules {
            get {
                // The stored text includes "::" as literal characters, and nothing here splits it.
                return ResourceManager.GetString("AccessSchedules", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Access time schedules.
        /// </summary>
        public static string AccessSchedules1 {
            get {
                // The trailing digit separates this key from "AccessSchedules". The two entries
                // hold different text.
                return ResourceManager.GetString("AccessSchedules1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Access Time Schedules added with success.
        /// </summary>
        public static string AccessSchedulesAddedWithSuccess {
            get {
                return ResourceManager.GetString("AccessSchedulesAddedWithSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a The access time schedules were successfully removed..
        /// </summary>
        public static string AccessSchedulesDeletedSuccessfully {
            get {
                return ResourceManager.GetString("AccessSchedulesDeletedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Access time.
        /// </summary>
        public static string AccessTime {
            get {
                return ResourceManager.GetString("AccessTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Acces Time associated with.
        /// </summary>
        public static string AccessTimeAssociatedWith {
            get {
                return ResourceManager.GetString("AccessTimeAssociatedWith", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Access time schedules.
        /// </summary>
        public static string AccessTimes {
            get {
                return ResourceManager.GetString("AccessTimes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Access time schedules Report.
        /// </summary>
        public static string AccessTimesReportPageView {
            get {
                return ResourceManager.GetString("AccessTimesReportPageView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Access Time to User device.
        /// </summary>
        public static string AccessTimeUserDevice {
            get {
                return ResourceManager.GetString("AccessTimeUserDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Access Time to Visitor device.
        /// </summary>
        public static string AccessTimeVisitorDevice {
            get {
                return ResourceManager.GetString("AccessTimeVisitorDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Access Track.
        /// </summary>
        public static string AccessTrack {
            get {
                return ResourceManager.GetString("AccessTrack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Authenticating to Access Track.
        /// </summary>
        public static string AccessTrackAuthentication {
            get {
                return ResourceManager.GetString("AccessTrackAuthentication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Access Track is a product of its maker.
        /// </summary>
        public static string AccessTrackIsADalbeviaProduct {
            get {
                return ResourceManager.GetString("AccessTrackIsADalbeviaProduct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Loading Access Track....
        /// </summary>
        public static string AccessTrackLoading {
            get {
                return ResourceManager.GetString("AccessTrackLoading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Key Fab.
        /// </summary>
        public static string AccessZone {
            get {
                // This text matches the entry read at line 1598 under a different key.
                return ResourceManager.GetString("AccessZone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Access zone added.
        /// </summary>
        public static string AccessZoneAdded {
            get {
                return ResourceManager.GetString("AccessZoneAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Access zone changed.
        /// </summary>
        public static string AccessZoneChanged {
            get {
                return ResourceManager.GetString("AccessZoneChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Key Fab.
        /// </summary>
        public static string AccessZonesPageView {
            get {
                // This text matches the entry read at line 1571. Editing one does not change the
                // other.
                return ResourceManager.GetString("AccessZonesPageView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a According to Schedules.
        /// </summary>
        public static string AccordingToSchedule {
            get {
                return ResourceManager.GetString("AccordingToSchedule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Account number.
        /// </summary>
        public static string AccountNumber {
            get {
                return ResourceManager.GetString("AccountNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Account Settings.
        /// </summary>
        public static string AccountSettings {
            get {
                return ResourceManager.GetString("AccountSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada similar a Accumulated.
        /// </summary>
        public static string Accumulated {
            get {
                return ResourceManager.GetString("Accumulated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database not encrypted.
        /// </summary>
        public static string DataBaseUnEncrypted {
            get {
                return ResourceManager.GetString("DataBaseUnEncrypted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EOLA.
        /// </summary>
        public static string EOLA {
            get {
                return ResourceManager.GetString("EOLA", resourceCulture);
            }
        }
    }
}
