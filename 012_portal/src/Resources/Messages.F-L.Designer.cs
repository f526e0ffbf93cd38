namespace Resources {
    internal partial class Messages {
        
        /// <summary>
        ///   Looks up a localized string similar to Funções.
        /// </summary>
        internal static string Funções {
            get {
                return ResourceManager.GetString("Funções", resourceCulture);
            }
        }
        
        internal static string Férias {
            get {
                return ResourceManager.GetString("Férias", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to F- Em Férias.
        /// </summary>
        internal static string F__Em_Férias {
            get {
                return ResourceManager.GetString("F- Em Férias", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Férias Atrasadas.
        /// </summary>
        internal static string Férias_Atrasadas {
            get {
                return ResourceManager.GetString("Férias Atrasadas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to F. Inj..
        /// </summary>
        internal static string F__Inj_ {
            get {
                return ResourceManager.GetString("F. Inj.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to F. Just..
        /// </summary>
        internal static string F__Just_ {
            get {
                return ResourceManager.GetString("F. Just.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Férias de Funcionários.
        /// </summary>
        internal static string Férias_de_Funcionários {
            get {
                return ResourceManager.GetString("Férias de Funcionários", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Férias por Usar.
        /// </summary>
        internal static string Férias_por_Usar {
            get {
                return ResourceManager.GetString("Férias por Usar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Férias Usadas.
        /// </summary>
        internal static string Férias_Usadas {
            get {
                return ResourceManager.GetString("Férias Usadas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gerar excepção ao entrar em Horas Extra.
        /// </summary>
        internal static string Gerar_excepção_ao_entrar_em_Horas_Extra {
            get {
                return ResourceManager.GetString("Gerar excepção ao entrar em Horas Extra", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gerar Relatório.
        /// </summary>
        internal static string Gerar_Relatório {
            get {
                return ResourceManager.GetString("Gerar Relatório", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gerar Relatórios.
        /// </summary>
        internal static string Gerar_Relatórios {
            get {
                return ResourceManager.GetString("Gerar Relatórios", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gerar Relatório com os dados da tabela..
        /// </summary>
        internal static string Gerar_Relatório_com_os_dados_da_tabela_ {
            get {
                return ResourceManager.GetString("Gerar Relatório com os dados da tabela.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gerar Relatório com os dados existentes na tabela..
        /// </summary>
        internal static string Gerar_Relatório_com_os_dados_existentes_na_tabela_ {
            get {
                return ResourceManager.GetString("Gerar Relatório com os dados existentes na tabela.", resourceCulture);
            }
        }
        
        internal static string Gera_Relatório_dos_dados_visualizados_ {
            get {
                return ResourceManager.GetString("Gera Relatório dos dados visualizados.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to H- Feriado.
        /// </summary>
        internal static string H__Feriado {
            get {
                return ResourceManager.GetString("H- Feriado", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gerir Ausências dos Funcionários..
        /// </summary>
        internal static string Gerir_Ausências_dos_Funcionários_ {
            get {
                return ResourceManager.GetString("Gerir Ausências dos Funcionários.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gerir Ausências e Férias dos Funcionários..
        /// </summary>
        internal static string Gerir_Ausências_e_Férias_dos_Funcionários_ {
            get {
                return ResourceManager.GetString("Gerir Ausências e Férias dos Funcionários.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gerir Escalas Sequênciais.
        /// </summary>
        internal static string Gerir_Escalas_Sequênciais {
            get {
                return ResourceManager.GetString("Gerir Escalas Sequênciais", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gerir Escalas Sequênciais/Adicionar, Alterar, Eliminar Escalas Sequenciais.
        /// </summary>
        internal static string Gerir_Escalas_Sequênciais_Adicionar__Alterar__Eliminar_Escalas_Sequenciais {
            get {
                return ResourceManager.GetString("Gerir Escalas Sequênciais/Adicionar, Alterar, Eliminar Escalas Sequenciais", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horas a contabilizar.
        /// </summary>
        internal static string Horas_a_contabilizar {
            get {
                return ResourceManager.GetString("Horas a contabilizar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horas/Faltas.
        /// </summary>
        internal static string Horas_Faltas {
            get {
                return ResourceManager.GetString("Horas/Faltas", resourceCulture);
            }
        }
        
        internal static string Horas_Extra_Diurnas_Nocturnas {
            get {
                return ResourceManager.GetString("Horas Extra Diurnas/Nocturnas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Impossivel adicionar uma escala anual em anos anteriores ao ano corrente!.
        /// </summary>
        internal static string Impossivel_adicionar_uma_escala_anual_em_anos_anteriores_ao_ano_corrente_ {
            get {
                return ResourceManager.GetString("Impossivel adicionar uma escala anual em anos anteriores ao ano corrente!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Já existem escalas do ano.
        /// </summary>
        internal static string Já_existem_escalas_do_ano {
            get {
                return ResourceManager.GetString("Já existem escalas do ano", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gerir Férias dos Funcionários..
        /// </summary>
        internal static string Gerir_Férias_dos_Funcionários_ {
            get {
                return ResourceManager.GetString("Gerir Férias dos Funcionários.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importar Planos de Trabalho.
        /// </summary>
        internal static string Importar_Planos_de_Trabalho {
            get {
                return ResourceManager.GetString("Importar Planos de Trabalho", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gerir feriados..
        /// </summary>
        internal static string Gerir_feriados_ {
            get {
                return ResourceManager.GetString("Gerir feriados.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gerir os funcionários por terminal..
        /// </summary>
        internal static string Gerir_os_funcionários_por_terminal_ {
            get {
                return ResourceManager.GetString("Gerir os funcionários por terminal.", resourceCulture);
            }
        }
        
        internal static string Gerir_os_terminais_da_aplicação_ {
            get {
                return ResourceManager.GetString("Gerir os terminais da aplicação.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gestor Utilizadores.
        /// </summary>
        internal static string Gestor_Utilizadores {
            get {
                return ResourceManager.GetString("Gestor Utilizadores", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gestão das Permissões.
        /// </summary>
        internal static string Gestão_das_Permissões {
            get {
                return ResourceManager.GetString("Gestão das Permissões", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gestão Ausências.
        /// </summary>
        internal static string Gestão_Ausências {
            get {
                return ResourceManager.GetString("Gestão Ausências", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gestão Dados Funcionários.
        /// </summary>
        internal static string Gestão_Dados_Funcionários {
            get {
                return ResourceManager.GetString("Gestão Dados Funcionários", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gestão das cidades da aplicação..
        /// </summary>
        internal static string Gestão_das_cidades_da_aplicação_ {
            get {
                return ResourceManager.GetString("Gestão das cidades da aplicação.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gestão das escalas mensais da aplicação..
        /// </summary>
        internal static string Gestão_das_escalas_mensais_da_aplicação_ {
            get {
                return ResourceManager.GetString("Gestão das escalas mensais da aplicação.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gestão das hablitações literárias da aplicação..
        /// </summary>
        internal static string Gestão_das_hablitações_literárias_da_aplicação_ {
            get {
                return ResourceManager.GetString("Gestão das hablitações literárias da aplicação.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gestão das nacionalidades da aplicação..
        /// </summary>
        internal static string Gestão_das_nacionalidades_da_aplicação_ {
            get {
                return ResourceManager.GetString("Gestão das nacionalidades da aplicação.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gestão das razões de ausência da aplicação..
        /// </summary>
        internal static string Gestão_das_razões_de_ausência_da_aplicação_ {
            get {
                return ResourceManager.GetString("Gestão das razões de ausência da aplicação.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gestão dos departamentos da aplicação..
        /// </summary>
        internal static string Gestão_dos_departamentos_da_aplicação_ {
            get {
                return ResourceManager.GetString("Gestão dos departamentos da aplicação.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gestão dos países da aplicação..
        /// </summary>
        internal static string Gestão_dos_países_da_aplicação_ {
            get {
                return ResourceManager.GetString("Gestão dos países da aplicação.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gestão dos tipos de paragens da aplicação..
        /// </summary>
        internal static string Gestão_dos_tipos_de_paragens_da_aplicação_ {
            get {
                return ResourceManager.GetString("Gestão dos tipos de paragens da aplicação.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gestão dos utilizadores da aplicação..
        /// </summary>
        internal static string Gestão_dos_utilizadores_da_aplicação_ {
            get {
                return ResourceManager.GetString("Gestão dos utilizadores da aplicação.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gestão Férias.
        /// </summary>
        internal static string Gestão_Férias {
            get {
                return ResourceManager.GetString("Gestão Férias", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GPRS.
        /// </summary>
        internal static string GPRS {
            get {
                return ResourceManager.GetString("GPRS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guardar.
        /// </summary>
        internal static string Guardar {
            get {
                return ResourceManager.GetString("Guardar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guardar alterações..
        /// </summary>
        internal static string Guardar_alterações_ {
            get {
                return ResourceManager.GetString("Guardar alterações.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guardar as alterações..
        /// </summary>
        internal static string Guardar_as_alterações_ {
            get {
                return ResourceManager.GetString("Guardar as alterações.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guardar as alterações efectuadas..
        /// </summary>
        internal static string Guardar_as_alterações_efectuadas_ {
            get {
                return ResourceManager.GetString("Guardar as alterações efectuadas.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guardar os dados..
        /// </summary>
        internal static string Guardar_os_dados_ {
            get {
                return ResourceManager.GetString("Guardar os dados.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guardar os dados do funcionário..
        /// </summary>
        internal static string Guardar_os_dados_do_funcionário_ {
            get {
                return ResourceManager.GetString("Guardar os dados do funcionário.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guardar os dados introduzidos..
        /// </summary>
        internal static string Guardar_os_dados_introduzidos_ {
            get {
                return ResourceManager.GetString("Guardar os dados introduzidos.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guardar os dados seleccionados..
        /// </summary>
        internal static string Guardar_os_dados_seleccionados_ {
            get {
                return ResourceManager.GetString("Guardar os dados seleccionados.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guardar os novos movimentos..
        /// </summary>
        internal static string Guardar_os_novos_movimentos_ {
            get {
                return ResourceManager.GetString("Guardar os novos movimentos.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guardar o novo plano diário..
        /// </summary>
        internal static string Guardar_o_novo_plano_diário_ {
            get {
                return ResourceManager.GetString("Guardar o novo plano diário.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guardar o utilizador seleccionado..
        /// </summary>
        internal static string Guardar_o_utilizador_seleccionado_ {
            get {
                return ResourceManager.GetString("Guardar o utilizador seleccionado.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guardar todas as alterações..
        /// </summary>
        internal static string Guardar_todas_as_alterações_ {
            get {
                return ResourceManager.GetString("Guardar todas as alterações.", resourceCulture);
            }
        }
        
        internal static string Habilitações_Literárias {
            get {
                return ResourceManager.GetString("Habilitações Literárias", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Habilitações Literárias:.
        /// </summary>
        internal static string Habilitações_Literárias_ {
            get {
                return ResourceManager.GetString("Habilitações Literárias:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hand Tool.
        /// </summary>
        internal static string Hand_Tool {
            get {
                return ResourceManager.GetString("Hand Tool", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hora.
        /// </summary>
        internal static string Hora {
            get {
                return ResourceManager.GetString("Hora", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horas.
        /// </summary>
        internal static string Horas {
            get {
                return ResourceManager.GetString("Horas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horas Contab..
        /// </summary>
        internal static string Horas_Contab_ {
            get {
                return ResourceManager.GetString("Horas Contab.", resourceCulture);
            }
        }
        
        internal static string Horas_de_Feriado {
            get {
                return ResourceManager.GetString("Horas de Feriado", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horas de Pausa.
        /// </summary>
        internal static string Horas_de_Pausa {
            get {
                return ResourceManager.GetString("Horas de Pausa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horas de Pausa Previstas.
        /// </summary>
        internal static string Horas_de_Pausa_Previstas {
            get {
                return ResourceManager.GetString("Horas de Pausa Previstas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horas de Trabalho:.
        /// </summary>
        internal static string Horas_de_Trabalho_ {
            get {
                return ResourceManager.GetString("Horas de Trabalho:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horas de Trabalho a Contabilizar.
        /// </summary>
        internal static string Horas_de_Trabalho_a_Contabilizar {
            get {
                return ResourceManager.GetString("Horas de Trabalho a Contabilizar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horas de trabalho Semanais.
        /// </summary>
        internal static string Horas_de_trabalho_Semanais {
            get {
                return ResourceManager.GetString("Horas de trabalho Semanais", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horas de Trabalho Semanais1.
        /// </summary>
        internal static string Horas_de_Trabalho_Semanais1 {
            get {
                return ResourceManager.GetString("Horas de Trabalho Semanais1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horas de Trabalho.
        /// </summary>
        internal static string Horas_de_Trabalho {
            get {
                return ResourceManager.GetString("Horas de Trabalho", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horas de Trabalho Elroro.
        /// </summary>
        internal static string Horas_de_Trabalho_Elroro {
            get {
                return ResourceManager.GetString("Horas de Trabalho Elroro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horas Efectivas.
        /// </summary>
        internal static string Horas_Efectivas {
            get {
                return ResourceManager.GetString("Horas Efectivas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horas Esperadas.
        /// </summary>
        internal static string Horas_Esperadas {
            get {
                return ResourceManager.GetString("Horas Esperadas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horas Extra.
        /// </summary>
        internal static string Horas_Extra {
            get {
                return ResourceManager.GetString("Horas Extra", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horas Extras.
        /// </summary>
        internal static string Horas_Extras {
            get {
                return ResourceManager.GetString("Horas Extras", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horas Extra Caracterizadas.
        /// </summary>
        internal static string Horas_Extra_Caracterizadas {
            get {
                return ResourceManager.GetString("Horas Extra Caracterizadas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horas Previstas.
        /// </summary>
        internal static string Horas_Previstas {
            get {
                return ResourceManager.GetString("Horas Previstas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hora:.
        /// </summary>
        internal static string Hora_ {
            get {
                return ResourceManager.GetString("Hora:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hora de Entrada.
        /// </summary>
        internal static string Hora_de_Entrada {
            get {
                return ResourceManager.GetString("Hora de Entrada", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hora de Entrada:.
        /// </summary>
        internal static string Hora_de_Entrada_ {
            get {
                return ResourceManager.GetString("Hora de Entrada:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hora de Fim.
        /// </summary>
        internal static string Hora_de_Fim {
            get {
                return ResourceManager.GetString("Hora de Fim", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hora de Fim:.
        /// </summary>
        internal static string Hora_de_Fim_ {
            get {
                return ResourceManager.GetString("Hora de Fim:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hora de Início.
        /// </summary>
        internal static string Hora_de_Início {
            get {
                return ResourceManager.GetString("Hora de Início", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hora de Início:.
        /// </summary>
        internal static string Hora_de_Início_ {
            get {
                return ResourceManager.GetString("Hora de Início:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hora de Saída.
        /// </summary>
        internal static string Hora_de_Saída {
            get {
                return ResourceManager.GetString("Hora de Saída", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hora de Saída:.
        /// </summary>
        internal static string Hora_de_Saída_ {
            get {
                return ResourceManager.GetString("Hora de Saída:", resourceCulture);
            }
        }
        
        internal static string Hora_de_ínicio_superior_à_de_fim__ {
            get {
                return ResourceManager.GetString("Hora de ínicio superior à de fim.!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hora Entrada 1.
        /// </summary>
        internal static string Hora_Entrada_1 {
            get {
                return ResourceManager.GetString("Hora Entrada 1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hora Entrada 2.
        /// </summary>
        internal static string Hora_Entrada_2 {
            get {
                return ResourceManager.GetString("Hora Entrada 2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hora Fim:.
        /// </summary>
        internal static string Hora_Fim_ {
            get {
                return ResourceManager.GetString("Hora Fim:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hora Início:.
        /// </summary>
        internal static string Hora_Início_ {
            get {
                return ResourceManager.GetString("Hora Início:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hora Saída 1.
        /// </summary>
        internal static string Hora_Saída_1 {
            get {
                return ResourceManager.GetString("Hora Saída 1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hora Saída 2.
        /// </summary>
        internal static string Hora_Saída_2 {
            get {
                return ResourceManager.GetString("Hora Saída 2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horário.
        /// </summary>
        internal static string Horário {
            get {
                return ResourceManager.GetString("Horário", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horários.
        /// </summary>
        internal static string Horários {
            get {
                return ResourceManager.GetString("Horários", resourceCulture);
            }
        }
        
        internal static string Horário_ {
            get {
                return ResourceManager.GetString("Horário:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horário de Trabalho.
        /// </summary>
        internal static string Horário_de_Trabalho {
            get {
                return ResourceManager.GetString("Horário de Trabalho", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horário do Plano.
        /// </summary>
        internal static string Horário_do_Plano {
            get {
                return ResourceManager.GetString("Horário do Plano", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HrsExtra.
        /// </summary>
        internal static string HrsExtra {
            get {
                return ResourceManager.GetString("HrsExtra", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hrs Efect.
        /// </summary>
        internal static string Hrs_Efect {
            get {
                return ResourceManager.GetString("Hrs Efect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hrs Extra.
        /// </summary>
        internal static string Hrs_Extra {
            get {
                return ResourceManager.GetString("Hrs Extra", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hrs Extras Diurnas.
        /// </summary>
        internal static string Hrs_Extras_Diurnas {
            get {
                return ResourceManager.GetString("Hrs Extras Diurnas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hrs Extras Nocturnas.
        /// </summary>
        internal static string Hrs_Extras_Nocturnas {
            get {
                return ResourceManager.GetString("Hrs Extras Nocturnas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hrs Prev.
        /// </summary>
        internal static string Hrs_Prev {
            get {
                return ResourceManager.GetString("Hrs Prev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to H. a Contabilizar.
        /// </summary>
        internal static string H__a_Contabilizar {
            get {
                return ResourceManager.GetString("H. a Contabilizar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to H. Efectivas.
        /// </summary>
        internal static string H__Efectivas {
            get {
                return ResourceManager.GetString("H. Efectivas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to H. Extra.
        /// </summary>
        internal static string H__Extra {
            get {
                return ResourceManager.GetString("H. Extra", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to H. Extra Domingo.
        /// </summary>
        internal static string H__Extra_Domingo {
            get {
                return ResourceManager.GetString("H. Extra Domingo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to H. Extra Sábado.
        /// </summary>
        internal static string H__Extra_Sábado {
            get {
                return ResourceManager.GetString("H. Extra Sábado", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to H. Previstas.
        /// </summary>
        internal static string H__Previstas {
            get {
                return ResourceManager.GetString("H. Previstas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID.
        /// </summary>
        internal static string ID {
            get {
                return ResourceManager.GetString("ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Idade:.
        /// </summary>
        internal static string Idade_ {
            get {
                return ResourceManager.GetString("Idade:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Identificação do Escala.
        /// </summary>
        internal static string Identificação_do_Escala {
            get {
                return ResourceManager.GetString("Identificação do Escala", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Idioma:.
        /// </summary>
        internal static string Idioma_ {
            get {
                return ResourceManager.GetString("Idioma:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Id Funcionário.
        /// </summary>
        internal static string Id_Funcionário {
            get {
                return ResourceManager.GetString("Id Funcionário", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ignorar.
        /// </summary>
        internal static string Ignorar {
            get {
                return ResourceManager.GetString("Ignorar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ignorado.
        /// </summary>
        internal static string Ignorado {
            get {
                return ResourceManager.GetString("Ignorado", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ignorar Excepções.
        /// </summary>
        internal static string Ignorar_Excepções {
            get {
                return ResourceManager.GetString("Ignorar Excepções", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ignorar Feriados.
        /// </summary>
        internal static string Ignorar_Feriados {
            get {
                return ResourceManager.GetString("Ignorar Feriados", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importar.
        /// </summary>
        internal static string Importar {
            get {
                return ResourceManager.GetString("Importar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importar Dados.
        /// </summary>
        internal static string Importar_Dados {
            get {
                return ResourceManager.GetString("Importar Dados", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importar dados da localização seleccionada..
        /// </summary>
        internal static string Importar_dados_da_localização_seleccionada_ {
            get {
                return ResourceManager.GetString("Importar dados da localização seleccionada.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importar Movimentos.
        /// </summary>
        internal static string Importar_Movimentos {
            get {
                return ResourceManager.GetString("Importar Movimentos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importar os dados dos terminais..
        /// </summary>
        internal static string Importar_os_dados_dos_terminais_ {
            get {
                return ResourceManager.GetString("Importar os dados dos terminais.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importar Planos Diários.
        /// </summary>
        internal static string Importar_Planos_Diários {
            get {
                return ResourceManager.GetString("Importar Planos Diários", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importar Selecionados.
        /// </summary>
        internal static string Importar_Selecionados {
            get {
                return ResourceManager.GetString("Importar Selecionados", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importar Sel..
        /// </summary>
        internal static string Importar_Sel_ {
            get {
                return ResourceManager.GetString("Importar Sel.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importa os movimentos selecionados para a aplicação.Caso já existem movimentos dentro do intervalo minimo entre picagens ou já existem movimentos com a mesma data, estes não serão ignorados..
        /// </summary>
        internal static string Importa_os_movimentos_selecionados_para_a_aplicação_Caso_já_existem_movimentos_dentro_do_intervalo_minimo_entre_picagens_ou_já_existem_movimentos_com_a_mesma_data__estes_não_serão_ignorados_ {
            get {
                return ResourceManager.GetString("Importa os movimentos selecionados para a aplicação.Caso já existem movimentos dentro do intervalo minimo entre picagens ou já existem movimentos com a mesma data, estes não serão ignorados.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importação / Exportação.
        /// </summary>
        internal static string Importação___Exportação {
            get {
                return ResourceManager.GetString("Importação / Exportação", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importações / Exportações.
        /// </summary>
        internal static string Importações___Exportações {
            get {
                return ResourceManager.GetString("Importações / Exportações", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Impossivel connectar com o dispositivo!.
        /// </summary>
        internal static string Impossivel_connectar_com_o_dispositivo_ {
            get {
                return ResourceManager.GetString("Impossivel connectar com o dispositivo!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Impossivel efectuar a conexão ao dispositivo seleccionado..
        /// </summary>
        internal static string Impossivel_efectuar_a_conexão_ao_dispositivo_seleccionado_ {
            get {
                return ResourceManager.GetString("Impossivel efectuar a conexão ao dispositivo seleccionado.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Impossivel identificar!.
        /// </summary>
        internal static string Impossivel_identificar_ {
            get {
                return ResourceManager.GetString("Impossivel identificar!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Impossível actualizar os feriados no fornecedor!.
        /// </summary>
        internal static string Impossível_actualizar_os_feriados_no_fornecedor_ {
            get {
                return ResourceManager.GetString("Impossível actualizar os feriados no fornecedor!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Impossível adicionar uma escala vazia!.
        /// </summary>
        internal static string Impossível_adicionar_uma_escala_vazia_ {
            get {
                return ResourceManager.GetString("Impossível adicionar uma escala vazia!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Impossível aplicar sequência, o número de dias segundo as opções é 0!.
        /// </summary>
        internal static string Impossível_aplicar_sequência__o_número_de_dias_segundo_as_opções_é_0_ {
            get {
                return ResourceManager.GetString("Impossível aplicar sequência, o número de dias segundo as opções é 0!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Impossível connectar o dispositivo!.
        /// </summary>
        internal static string Impossível_connectar_o_dispositivo_ {
            get {
                return ResourceManager.GetString("Impossível connectar o dispositivo!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Impressão.
        /// </summary>
        internal static string Impressão {
            get {
                return ResourceManager.GetString("Impressão", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Impressão Digital:.
        /// </summary>
        internal static string Impressão_Digital_ {
            get {
                return ResourceManager.GetString("Impressão Digital:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Impressão digital adicionada com sucesso!.
        /// </summary>
        internal static string Impressão_digital_adicionada_com_sucesso_ {
            get {
                return ResourceManager.GetString("Impressão digital adicionada com sucesso!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Impressão Rápida.
        /// </summary>
        internal static string Impressão_Rápida {
            get {
                return ResourceManager.GetString("Impressão Rápida", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Impressões Digitais.
        /// </summary>
        internal static string Impressões_Digitais {
            get {
                return ResourceManager.GetString("Impressões Digitais", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Impressões Digitais:.
        /// </summary>
        internal static string Impressões_Digitais_ {
            get {
                return ResourceManager.GetString("Impressões Digitais:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to impressões digitais activas..
        /// </summary>
        internal static string impressões_digitais_activas_ {
            get {
                return ResourceManager.GetString("impressões digitais activas.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Impressões digitais incoerentes!.
        /// </summary>
        internal static string Impressões_digitais_incoerentes_ {
            get {
                return ResourceManager.GetString("Impressões digitais incoerentes!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Imprime o documento sem gestão das opções de impressão..
        /// </summary>
        internal static string Imprime_o_documento_sem_gestão_das_opções_de_impressão_ {
            get {
                return ResourceManager.GetString("Imprime o documento sem gestão das opções de impressão.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Imprimir.
        /// </summary>
        internal static string Imprimir {
            get {
                return ResourceManager.GetString("Imprimir", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Imprimir (Ctrl+P).
        /// </summary>
        internal static string Imprimir__Ctrl_P_ {
            get {
                return ResourceManager.GetString("Imprimir (Ctrl+P)", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Imp. Digital.
        /// </summary>
        internal static string Imp__Digital {
            get {
                return ResourceManager.GetString("Imp. Digital", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indica o estado do Servidor GPRS que escuta os movimentos vindos de dispositivos..
        /// </summary>
        internal static string Indica_o_estado_do_Servidor_GPRS_que_escuta_os_movimentos_vindos_de_dispositivos_ {
            get {
                return ResourceManager.GetString("Indica o estado do Servidor GPRS que escuta os movimentos vindos de dispositivos.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indica o estado da conexão à base de dados.
        /// </summary>
        internal static string Indica_o_estado_da_conexão_à_base_de_dados {
            get {
                return ResourceManager.GetString("Indica o estado da conexão à base de dados", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to indisponível.
        /// </summary>
        internal static string indisponível {
            get {
                return ResourceManager.GetString("indisponível", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Individual.
        /// </summary>
        internal static string Individual {
            get {
                return ResourceManager.GetString("Individual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Informação.
        /// </summary>
        internal static string Informação {
            get {
                return ResourceManager.GetString("Informação", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Informação!.
        /// </summary>
        internal static string Informação_ {
            get {
                return ResourceManager.GetString("Informação!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Informações.
        /// </summary>
        internal static string Informações {
            get {
                return ResourceManager.GetString("Informações", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Info Ausência.
        /// </summary>
        internal static string Info_Ausência {
            get {
                return ResourceManager.GetString("Info Ausência", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inglês.
        /// </summary>
        internal static string Inglês {
            get {
                return ResourceManager.GetString("Inglês", resourceCulture);
            }
        }
        
        internal static string Inicio {
            get {
                return ResourceManager.GetString("Inicio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inicio:.
        /// </summary>
        internal static string Inicio_ {
            get {
                return ResourceManager.GetString("Inicio:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Injustf..
        /// </summary>
        internal static string Injustf_ {
            get {
                return ResourceManager.GetString("Injustf.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Instância:.
        /// </summary>
        internal static string Instância_ {
            get {
                return ResourceManager.GetString("Instância:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intervalo.
        /// </summary>
        internal static string Intervalo {
            get {
                return ResourceManager.GetString("Intervalo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intervalo de Tempo.
        /// </summary>
        internal static string Intervalo_de_Tempo {
            get {
                return ResourceManager.GetString("Intervalo de Tempo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intervalo de Tempo:.
        /// </summary>
        internal static string Intervalo_de_Tempo_ {
            get {
                return ResourceManager.GetString("Intervalo de Tempo:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intervalo de data.
        /// </summary>
        internal static string Intervalo_de_data {
            get {
                return ResourceManager.GetString("Intervalo de data", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Introduza apenas numeros no campo porto Grps!.
        /// </summary>
        internal static string Introduza_apenas_numeros_no_campo_porto_Grps_ {
            get {
                return ResourceManager.GetString("Introduza apenas numeros no campo porto Grps!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Introduza o caminho para o backup!.
        /// </summary>
        internal static string Introduza_o_caminho_para_o_backup_ {
            get {
                return ResourceManager.GetString("Introduza o caminho para o backup!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Introduza o ficheiro de base de dados para efectuar o backup!.
        /// </summary>
        internal static string Introduza_o_ficheiro_de_base_de_dados_para_efectuar_o_backup_ {
            get {
                return ResourceManager.GetString("Introduza o ficheiro de base de dados para efectuar o backup!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Introduza o nome da base de dados!.
        /// </summary>
        internal static string Introduza_o_nome_da_base_de_dados_ {
            get {
                return ResourceManager.GetString("Introduza o nome da base de dados!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Introduza um intervalo de data correcto!.
        /// </summary>
        internal static string Introduza_um_intervalo_de_data_correcto_ {
            get {
                return ResourceManager.GetString("Introduza um intervalo de data correcto!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inválido.
        /// </summary>
        internal static string Inválido {
            get {
                return ResourceManager.GetString("Inválido", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Início Hora Extra Nocturna:.
        /// </summary>
        internal static string Início_Hora_Extra_Nocturna_ {
            get {
                return ResourceManager.GetString("Início Hora Extra Nocturna:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Isento.
        /// </summary>
        internal static string Isento {
            get {
                return ResourceManager.GetString("Isento", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Isento de Horário.
        /// </summary>
        internal static string Isento_de_Horário {
            get {
                return ResourceManager.GetString("Isento de Horário", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Janeiro.
        /// </summary>
        internal static string Janeiro {
            get {
                return ResourceManager.GetString("Janeiro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ja tem movimentos.SMS.
        /// </summary>
        internal static string ja_tem_movimentos_SMS {
            get {
                return ResourceManager.GetString("ja tem movimentos.SMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Julho.
        /// </summary>
        internal static string Julho {
            get {
                return ResourceManager.GetString("Julho", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Junho.
        /// </summary>
        internal static string Junho {
            get {
                return ResourceManager.GetString("Junho", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Justif..
        /// </summary>
        internal static string Justif_ {
            get {
                return ResourceManager.GetString("Justif.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Justificada.
        /// </summary>
        internal static string Justificada {
            get {
                return ResourceManager.GetString("Justificada", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Já existem escalas mensais seleccionadas para este perfil!.
        /// </summary>
        internal static string Já_existem_escalas_mensais_seleccionadas_para_este_perfil_ {
            get {
                return ResourceManager.GetString("Já existem escalas mensais seleccionadas para este perfil!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Já existe uma ausência neste período de tempo para o funcionário número.
        /// </summary>
        internal static string Já_existe_uma_ausência_neste_período_de_tempo_para_o_funcionário_número {
            get {
                return ResourceManager.GetString("Já existe uma ausência neste período de tempo para o funcionário número", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Já existe um funcionário registado no terminal.
        /// </summary>
        internal static string Já_existe_um_funcionário_registado_no_terminal {
            get {
                return ResourceManager.GetString("Já existe um funcionário registado no terminal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NorreRel - Software de Gestão.
        /// </summary>
        internal static string NorreRel___Software_de_Gestão {
            get {
                return ResourceManager.GetString("NorreRel - Software de Gestão", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Legenda.
        /// </summary>
        internal static string Legenda {
            get {
                return ResourceManager.GetString("Legenda", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Legenda:.
        /// </summary>
        internal static string Legenda_ {
            get {
                return ResourceManager.GetString("Legenda:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ler.
        /// </summary>
        internal static string Ler {
            get {
                return ResourceManager.GetString("Ler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ler as Impressões digitais..
        /// </summary>
        internal static string Ler_as_Impressões_digitais_ {
            get {
                return ResourceManager.GetString("Ler as Impressões digitais.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ler Informação.
        /// </summary>
        internal static string Ler_Informação {
            get {
                return ResourceManager.GetString("Ler Informação", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ler Informação contida no terminal..
        /// </summary>
        internal static string Ler_Informação_contida_no_terminal_ {
            get {
                return ResourceManager.GetString("Ler Informação contida no terminal.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ler informação do Terminal..
        /// </summary>
        internal static string Ler_informação_do_Terminal_ {
            get {
                return ResourceManager.GetString("Ler informação do Terminal.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ler o número do cartão..
        /// </summary>
        internal static string Ler_o_número_do_cartão_ {
            get {
                return ResourceManager.GetString("Ler o número do cartão.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lido com sucesso!.
        /// </summary>
        internal static string Lido_com_sucesso_ {
            get {
                return ResourceManager.GetString("Lido com sucesso!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ligar.
        /// </summary>
        internal static string Ligar {
            get {
                return ResourceManager.GetString("Ligar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Limpar.
        /// </summary>
        internal static string Limpar {
            get {
                return ResourceManager.GetString("Limpar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Limpar dados utilizadores ao sincronizar.
        /// </summary>
        internal static string Limpar_dados_utilizadores_ao_sincronizar {
            get {
                return ResourceManager.GetString("Limpar dados utilizadores ao sincronizar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Limpar os dados..
        /// </summary>
        internal static string Limpar_os_dados_ {
            get {
                return ResourceManager.GetString("Limpar os dados.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Limpar os dados do último movimento..
        /// </summary>
        internal static string Limpar_os_dados_do_último_movimento_ {
            get {
                return ResourceManager.GetString("Limpar os dados do último movimento.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Limpar todas as pausas..
        /// </summary>
        internal static string Limpar_todas_as_pausas_ {
            get {
                return ResourceManager.GetString("Limpar todas as pausas.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Limpar todos os dados do plano de trabalho..
        /// </summary>
        internal static string Limpar_todos_os_dados_do_plano_de_trabalho_ {
            get {
                return ResourceManager.GetString("Limpar todos os dados do plano de trabalho.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Limpar Tudo.
        /// </summary>
        internal static string Limpar_Tudo {
            get {
                return ResourceManager.GetString("Limpar Tudo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Limpa todos os dados do grupo &apos;Aplicar Plano Sequencial&apos;.
        /// </summary>
        internal static string Limpa_todos_os_dados_do_grupo__Aplicar_Plano_Sequencial_ {
            get {
                return ResourceManager.GetString("Limpa todos os dados do grupo 'Aplicar Plano Sequencial'", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Limpa todos os detalhes da Sequência..
        /// </summary>
        internal static string Limpa_todos_os_detalhes_da_Sequência_ {
            get {
                return ResourceManager.GetString("Limpa todos os detalhes da Sequência.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Limpa todos os Planos Diários seleccionados para todos os dias da sequência..
        /// </summary>
        internal static string Limpa_todos_os_Planos_Diários_seleccionados_para_todos_os_dias_da_sequência_ {
            get {
                return ResourceManager.GetString("Limpa todos os Planos Diários seleccionados para todos os dias da sequência.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lista de Excepções.
        /// </summary>
        internal static string Lista_de_Excepções {
            get {
                return ResourceManager.GetString("Lista de Excepções", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lista de Funcionários.
        /// </summary>
        internal static string Lista_de_Funcionários {
            get {
                return ResourceManager.GetString("Lista de Funcionários", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Localidade:.
        /// </summary>
        internal static string Localidade_ {
            get {
                return ResourceManager.GetString("Localidade:", resourceCulture);
            }
        }
    }
}
