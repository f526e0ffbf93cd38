namespace Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Messages {
        
        /// <summary>
        ///   Looks up a localized string similar to Recalcular.
        /// </summary>
        internal static string Recalcular {
            get {
                return ResourceManager.GetString("Recalcular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recalcular Dados.
        /// </summary>
        internal static string Recalcular_Dados {
            get {
                return ResourceManager.GetString("Recalcular Dados", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recalcular os dados consoante as opções seleccionadas..
        /// </summary>
        internal static string Recalcular_os_dados_consoante_as_opções_seleccionadas_ {
            get {
                return ResourceManager.GetString("Recalcular os dados consoante as opções seleccionadas.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recalcular....
        /// </summary>
        internal static string Recalcular___ {
            get {
                return ResourceManager.GetString("Recalcular...", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rede.
        /// </summary>
        internal static string Rede {
            get {
                return ResourceManager.GetString("Rede", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Regime.
        /// </summary>
        internal static string Regime {
            get {
                return ResourceManager.GetString("Regime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Regime:.
        /// </summary>
        internal static string Regime_ {
            get {
                return ResourceManager.GetString("Regime:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to registos de dias de ausências para o Phc!.
        /// </summary>
        internal static string registos_de_dias_de_ausências_para_o_Phc_ {
            get {
                return ResourceManager.GetString("registos de dias de ausências para o Phc!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to registos de horas extra para o Phc!.
        /// </summary>
        internal static string registos_de_horas_extra_para_o_Phc_ {
            get {
                return ResourceManager.GetString("registos de horas extra para o Phc!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relatórios.
        /// </summary>
        internal static string Relatórios {
            get {
                return ResourceManager.GetString("Relatórios", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relatório de trabalho efectivo realizado pelos funcionários. Este relatório ignora a classificação dos movimentos..
        /// </summary>
        internal static string Relatório_de_trabalho_efectivo_realizado_pelos_funcionários__Este_relatório_ignora_a_classificação_dos_movimentos_ {
            get {
                return ResourceManager.GetString("Relatório de trabalho efectivo realizado pelos funcionários. Este relatório ignora a clas" +
                        "sificação dos movimentos.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relatório Escala Semanal.
        /// </summary>
        internal static string Relatório_Escala_Semanal {
            get {
                return ResourceManager.GetString("Relatório Escala Semanal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relatório Elroro.
        /// </summary>
        internal static string Relatório_Elroro {
            get {
                return ResourceManager.GetString("Relatório Elroro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relatório Horas Efectivas.
        /// </summary>
        internal static string Relatório_Horas_Efectivas {
            get {
                return ResourceManager.GetString("Relatório Horas Efectivas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relatório Horas Extra Diurnas/Nocturnas.
        /// </summary>
        internal static string Relatório_Horas_Extra_Diurnas_Nocturnas {
            get {
                return ResourceManager.GetString("Relatório Horas Extra Diurnas/Nocturnas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relógio.
        /// </summary>
        internal static string Relógio {
            get {
                return ResourceManager.GetString("Relógio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relógio Sincronizado com sucesso!.
        /// </summary>
        internal static string Relógio_Sincronizado_com_sucesso_ {
            get {
                return ResourceManager.GetString("Relógio Sincronizado com sucesso!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remover sempre atraso das horas de trabalho.
        /// </summary>
        internal static string Remover_sempre_atraso_das_horas_de_trabalho {
            get {
                return ResourceManager.GetString("Remover sempre atraso das horas de trabalho", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Repetir Password:.
        /// </summary>
        internal static string Repetir_Password_ {
            get {
                return ResourceManager.GetString("Repetir Password:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restaurar.
        /// </summary>
        internal static string Restaurar {
            get {
                return ResourceManager.GetString("Restaurar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restaurar Definições.
        /// </summary>
        internal static string Restaurar_Definições {
            get {
                return ResourceManager.GetString("Restaurar Definições", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restauro.
        /// </summary>
        internal static string Restauro {
            get {
                return ResourceManager.GetString("Restauro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restauro efectuado com sucesso!.
        /// </summary>
        internal static string Restauro_efectuado_com_sucesso_ {
            get {
                return ResourceManager.GetString("Restauro efectuado com sucesso!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restauro efectuado com sucesso! Infelizmente não foi possivel encontrar o ficheiro para fazer as actualizações!.
        /// </summary>
        internal static string Restauro_efectuado_com_sucesso__Infelizmente_não_foi_possivel_encontrar_o_ficheiro_para_fazer_as_actualizações_ {
            get {
                return ResourceManager.GetString("Restauro efectuado com sucesso! Infelizmente não foi possivel encontrar o ficheiro para fa" +
                        "zer as actualizações!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restauro efectuado com sucesso! Infelizmente ocorreu um erro ao actualizar a BD!.
        /// </summary>
        internal static string Restauro_efectuado_com_sucesso__Infelizmente_ocorreu_um_erro_ao_actualizar_a_BD_ {
            get {
                return ResourceManager.GetString("Restauro efectuado com sucesso! Infelizmente ocorreu um erro ao actualizar a BD!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restauro efectuado com sucesso!
        ///\nRecomendamos que reinicie o.
        /// </summary>
        internal static string Restauro_efectuado_com_sucesso__nRecomendamos_que_reinicie_o {
            get {
                return ResourceManager.GetString("Restauro efectuado com sucesso!\\nRecomendamos que reinicie o", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resultado.
        /// </summary>
        internal static string Resultado {
            get {
                return ResourceManager.GetString("Resultado", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resumo.
        /// </summary>
        internal static string Resumo {
            get {
                return ResourceManager.GetString("Resumo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resumo de Trabalho.
        /// </summary>
        internal static string Resumo_de_Trabalho {
            get {
                return ResourceManager.GetString("Resumo de Trabalho", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resumo Diário.
        /// </summary>
        internal static string Resumo_Diário {
            get {
                return ResourceManager.GetString("Resumo Diário", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resumo Diário por Funcionário.
        /// </summary>
        internal static string Resumo_Diário_por_Funcionário {
            get {
                return ResourceManager.GetString("Resumo Diário por Funcionário", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sab.
        /// </summary>
        internal static string Sab {
            get {
                return ResourceManager.GetString("Sab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sair.
        /// </summary>
        internal static string Sair {
            get {
                return ResourceManager.GetString("Sair", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sair da aplicação..
        /// </summary>
        internal static string Sair_da_aplicação_ {
            get {
                return ResourceManager.GetString("Sair da aplicação.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saída.
        /// </summary>
        internal static string Saída {
            get {
                return ResourceManager.GetString("Saída", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saída horas Extra.
        /// </summary>
        internal static string Saída_horas_Extra {
            get {
                return ResourceManager.GetString("Saída horas Extra", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saída para pausa.
        /// </summary>
        internal static string Saída_para_pausa {
            get {
                return ResourceManager.GetString("Saída para pausa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saída trabalho.
        /// </summary>
        internal static string Saída_trabalho {
            get {
                return ResourceManager.GetString("Saída trabalho", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seg.
        /// </summary>
        internal static string Seg {
            get {
                return ResourceManager.GetString("Seg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seguinte.
        /// </summary>
        internal static string Seguinte {
            get {
                return ResourceManager.GetString("Seguinte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Segunda.
        /// </summary>
        internal static string Segunda {
            get {
                return ResourceManager.GetString("Segunda", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Segunda-Feira.
        /// </summary>
        internal static string Segunda_Feira {
            get {
                return ResourceManager.GetString("Segunda-Feira", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seleccionar Calendário:.
        /// </summary>
        internal static string Seleccionar_Calendário_ {
            get {
                return ResourceManager.GetString("Seleccionar Calendário:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seleccionar ficheiro.
        /// </summary>
        internal static string Seleccionar_ficheiro {
            get {
                return ResourceManager.GetString("Seleccionar ficheiro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seleccionar ficheiro!.
        /// </summary>
        internal static string Seleccionar_ficheiro_ {
            get {
                return ResourceManager.GetString("Seleccionar ficheiro!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seleccionar foto do funcionário!.
        /// </summary>
        internal static string Seleccionar_foto_do_funcionário_ {
            get {
                return ResourceManager.GetString("Seleccionar foto do funcionário!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seleccionar intervalo:.
        /// </summary>
        internal static string Seleccionar_intervalo_ {
            get {
                return ResourceManager.GetString("Seleccionar intervalo:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seleccionar Intervalo:1.
        /// </summary>
        internal static string Seleccionar_Intervalo_1 {
            get {
                return ResourceManager.GetString("Seleccionar Intervalo:1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seleccionar o tamanho das páginas para todo o documento..
        /// </summary>
        internal static string Seleccionar_o_tamanho_das_páginas_para_todo_o_documento_ {
            get {
                return ResourceManager.GetString("Seleccionar o tamanho das páginas para todo o documento.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seleccionar pasta para Backup!.
        /// </summary>
        internal static string Seleccionar_pasta_para_Backup_ {
            get {
                return ResourceManager.GetString("Seleccionar pasta para Backup!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seleccione:.
        /// </summary>
        internal static string Seleccione_ {
            get {
                return ResourceManager.GetString("Seleccione:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seleccione a cor de fundo das páginas do documento..
        /// </summary>
        internal static string Seleccione_a_cor_de_fundo_das_páginas_do_documento_ {
            get {
                return ResourceManager.GetString("Seleccione a cor de fundo das páginas do documento.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seleccione o Layout da página para gerir a previsão do documento..
        /// </summary>
        internal static string Seleccione_o_Layout_da_página_para_gerir_a_previsão_do_documento_ {
            get {
                return ResourceManager.GetString("Seleccione o Layout da página para gerir a previsão do documento.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seleccione uma impressora, o número de cópias e outras opções antes de imprimir..
        /// </summary>
        internal static string Seleccione_uma_impressora__o_número_de_cópias_e_outras_opções_antes_de_imprimir_ {
            get {
                return ResourceManager.GetString("Seleccione uma impressora, o número de cópias e outras opções antes de imprimir.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seleccione um dedo!.
        /// </summary>
        internal static string Seleccione_um_dedo_ {
            get {
                return ResourceManager.GetString("Seleccione um dedo!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selecionado:.
        /// </summary>
        internal static string Selecionado_ {
            get {
                return ResourceManager.GetString("Selecionado:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selecionar Funcionários.
        /// </summary>
        internal static string Selecionar_Funcionários {
            get {
                return ResourceManager.GetString("Selecionar Funcionários", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selecionar pasta para integração 2Soft!.
        /// </summary>
        internal static string Selecionar_pasta_para_integração_2Soft_ {
            get {
                return ResourceManager.GetString("Selecionar pasta para integração 2Soft!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selecionar pasta para integração Primavera!.
        /// </summary>
        internal static string Selecionar_pasta_para_integração_Primavera_ {
            get {
                return ResourceManager.GetString("Selecionar pasta para integração Primavera!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selecionar um a um.
        /// </summary>
        internal static string Selecionar_um_a_um {
            get {
                return ResourceManager.GetString("Selecionar um a um", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selecionar vários.
        /// </summary>
        internal static string Selecionar_vários {
            get {
                return ResourceManager.GetString("Selecionar vários", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selecione apenas uma excepção para editar!.
        /// </summary>
        internal static string Selecione_apenas_uma_excepção_para_editar_ {
            get {
                return ResourceManager.GetString("Selecione apenas uma excepção para editar!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selecione os departamentos que pretende sincronizar!.
        /// </summary>
        internal static string Selecione_os_departamentos_que_pretende_sincronizar_ {
            get {
                return ResourceManager.GetString("Selecione os departamentos que pretende sincronizar!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selecione os funcionários a eliminar!.
        /// </summary>
        internal static string Selecione_os_funcionários_a_eliminar_ {
            get {
                return ResourceManager.GetString("Selecione os funcionários a eliminar!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selecione os utilizadores que pretende sincronizar!.
        /// </summary>
        internal static string Selecione_os_utilizadores_que_pretende_sincronizar_ {
            get {
                return ResourceManager.GetString("Selecione os utilizadores que pretende sincronizar!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selecione o ficheiro para fazer o restauro da base de dados!.
        /// </summary>
        internal static string Selecione_o_ficheiro_para_fazer_o_restauro_da_base_de_dados_ {
            get {
                return ResourceManager.GetString("Selecione o ficheiro para fazer o restauro da base de dados!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selecione o ficheiro .db para fazer o restauro da base de dados!.
        /// </summary>
        internal static string Selecione_o_ficheiro__db_para_fazer_o_restauro_da_base_de_dados_ {
            get {
                return ResourceManager.GetString("Selecione o ficheiro .db para fazer o restauro da base de dados!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selecione pelo menos uma excepção para ignorar!.
        /// </summary>
        internal static string Selecione_pelo_menos_uma_excepção_para_ignorar_ {
            get {
                return ResourceManager.GetString("Selecione pelo menos uma excepção para ignorar!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selecione uma das funcionalidades a que o utilizador terá acesso!.
        /// </summary>
        internal static string Selecione_uma_das_funcionalidades_a_que_o_utilizador_terá_acesso_ {
            get {
                return ResourceManager.GetString("Selecione uma das funcionalidades a que o utilizador terá acesso!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Semana.
        /// </summary>
        internal static string Semana {
            get {
                return ResourceManager.GetString("Semana", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Semana:.
        /// </summary>
        internal static string Semana_ {
            get {
                return ResourceManager.GetString("Semana:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Semana do Relatório.
        /// </summary>
        internal static string Semana_do_Relatório {
            get {
                return ResourceManager.GetString("Semana do Relatório", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sem horário.
        /// </summary>
        internal static string Sem_horário {
            get {
                return ResourceManager.GetString("Sem horário", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sequencia activa?.
        /// </summary>
        internal static string Sequencia_activa_ {
            get {
                return ResourceManager.GetString("Sequencia activa?", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sequência Cíclica.
        /// </summary>
        internal static string Sequência_Cíclica {
            get {
                return ResourceManager.GetString("Sequência Cíclica", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sequência Cíclica..
        /// </summary>
        internal static string Sequência_Cíclica_ {
            get {
                return ResourceManager.GetString("Sequência Cíclica.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Servidor GPRS.
        /// </summary>
        internal static string Servidor_GPRS {
            get {
                return ResourceManager.GetString("Servidor GPRS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Servidor GPRS offline!.
        /// </summary>
        internal static string Servidor_GPRS_offline_ {
            get {
                return ResourceManager.GetString("Servidor GPRS offline!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Servidor GPRS online!.
        /// </summary>
        internal static string Servidor_GPRS_online_ {
            get {
                return ResourceManager.GetString("Servidor GPRS online!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setembro.
        /// </summary>
        internal static string Setembro {
            get {
                return ResourceManager.GetString("Setembro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sex.
        /// </summary>
        internal static string Sex {
            get {
                return ResourceManager.GetString("Sex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sexo.
        /// </summary>
        internal static string Sexo {
            get {
                return ResourceManager.GetString("Sexo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sexo:.
        /// </summary>
        internal static string Sexo_ {
            get {
                return ResourceManager.GetString("Sexo:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sexta.
        /// </summary>
        internal static string Sexta {
            get {
                return ResourceManager.GetString("Sexta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sexta-Feira.
        /// </summary>
        internal static string Sexta_Feira {
            get {
                return ResourceManager.GetString("Sexta-Feira", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Se for a primeira utilização: Login:admin Password:admin.
        /// </summary>
        internal static string Se_for_a_primeira_utilização__Login_admin_Password_admin {
            get {
                return ResourceManager.GetString("Se for a primeira utilização: Login:admin Password:admin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sim.
        /// </summary>
        internal static string Sim {
            get {
                return ResourceManager.GetString("Sim", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sincronizar.
        /// </summary>
        internal static string Sincronizar {
            get {
                return ResourceManager.GetString("Sincronizar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sincronizar Horas nos terminais.
        /// </summary>
        internal static string Sincronizar_Horas_nos_terminais {
            get {
                return ResourceManager.GetString("Sincronizar Horas nos terminais", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sincronizar os dados importados com os existentes na aplicação. Caso já existem movimentos dentro do intervalo minimo entre picagens ou sejam movimentos duplicados estes serão ignorados..
        /// </summary>
        internal static string Sincronizar_os_dados_importados_com_os_existentes_na_aplicação__Caso_já_existem_movimentos_dentro_do_intervalo_minimo_entre_picagens_ou_sejam_movimentos_duplicados_estes_serão_ignorados_ {
            get {
                return ResourceManager.GetString("Sincronizar os dados importados com os existentes na aplicação. Caso já existem moviment" +
                        "os dentro do intervalo minimo entre picagens ou sejam movimentos duplicados est" +
                        "es serão ignorados.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sincronizar os movimentos dos funcionários..
        /// </summary>
        internal static string Sincronizar_os_movimentos_dos_funcionários_ {
            get {
                return ResourceManager.GetString("Sincronizar os movimentos dos funcionários.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sincronizar o Relógio do Terminal seleccionado, com o relógio da aplicação..
        /// </summary>
        internal static string Sincronizar_o_Relógio_do_Terminal_seleccionado__com_o_relógio_da_aplicação_ {
            get {
                return ResourceManager.GetString("Sincronizar o Relógio do Terminal seleccionado, com o relógio da aplicação.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sincronizar Relógio.
        /// </summary>
        internal static string Sincronizar_Relógio {
            get {
                return ResourceManager.GetString("Sincronizar Relógio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sincronizar Selecionados.
        /// </summary>
        internal static string Sincronizar_Selecionados {
            get {
                return ResourceManager.GetString("Sincronizar Selecionados", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sincronizar Sel..
        /// </summary>
        internal static string Sincronizar_Sel_ {
            get {
                return ResourceManager.GetString("Sincronizar Sel.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sincronização.
        /// </summary>
        internal static string Sincronização {
            get {
                return ResourceManager.GetString("Sincronização", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sincronização de Movimentos.
        /// </summary>
        internal static string Sincronização_de_Movimentos {
            get {
                return ResourceManager.GetString("Sincronização de Movimentos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sistema.
        /// </summary>
        internal static string Sistema {
            get {
                return ResourceManager.GetString("Sistema", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Software:.
        /// </summary>
        internal static string Software_ {
            get {
                return ResourceManager.GetString("Software:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to String1.
        /// </summary>
        internal static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SubTitulo.
        /// </summary>
        internal static string SubTitulo {
            get {
                return ResourceManager.GetString("SubTitulo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub.Alimentação.
        /// </summary>
        internal static string Sub_Alimentação {
            get {
                return ResourceManager.GetString("Sub.Alimentação", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub.Turno.
        /// </summary>
        internal static string Sub_Turno {
            get {
                return ResourceManager.GetString("Sub.Turno", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sucesso na conexão!.
        /// </summary>
        internal static string Sucesso_na_conexão_ {
            get {
                return ResourceManager.GetString("Sucesso na conexão!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sucesso na conexão à base de dados.
        /// </summary>
        internal static string Sucesso_na_conexão_à_base_de_dados {
            get {
                return ResourceManager.GetString("Sucesso na conexão à base de dados", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sáb.
        /// </summary>
        internal static string Sáb {
            get {
                return ResourceManager.GetString("Sáb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sábado.
        /// </summary>
        internal static string Sábado {
            get {
                return ResourceManager.GetString("Sábado", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sábados.
        /// </summary>
        internal static string Sábados {
            get {
                return ResourceManager.GetString("Sábados", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Série.
        /// </summary>
        internal static string Série {
            get {
                return ResourceManager.GetString("Série", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Só Leitura.
        /// </summary>
        internal static string Só_Leitura {
            get {
                return ResourceManager.GetString("Só Leitura", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tamanhos.
        /// </summary>
        internal static string Tamanhos {
            get {
                return ResourceManager.GetString("Tamanhos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tamanho da página.
        /// </summary>
        internal static string Tamanho_da_página {
            get {
                return ResourceManager.GetString("Tamanho da página", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tamanho Recomendado : 225pixeis x 75pixeis.
        /// </summary>
        internal static string Tamanho_Recomendado___225pixeis_x_75pixeis {
            get {
                return ResourceManager.GetString("Tamanho Recomendado : 225pixeis x 75pixeis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Telefone.
        /// </summary>
        internal static string Telefone {
            get {
                return ResourceManager.GetString("Telefone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Telefone:.
        /// </summary>
        internal static string Telefone_ {
            get {
                return ResourceManager.GetString("Telefone:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Telefone Empresa.
        /// </summary>
        internal static string Telefone_Empresa {
            get {
                return ResourceManager.GetString("Telefone Empresa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Telefone Empresa:.
        /// </summary>
        internal static string Telefone_Empresa_ {
            get {
                return ResourceManager.GetString("Telefone Empresa:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Telefone Pessoal.
        /// </summary>
        internal static string Telefone_Pessoal {
            get {
                return ResourceManager.GetString("Telefone Pessoal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Telefone Pessoal:.
        /// </summary>
        internal static string Telefone_Pessoal_ {
            get {
                return ResourceManager.GetString("Telefone Pessoal:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Telemóvel.
        /// </summary>
        internal static string Telemóvel {
            get {
                return ResourceManager.GetString("Telemóvel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Telemóvel:.
        /// </summary>
        internal static string Telemóvel_ {
            get {
                return ResourceManager.GetString("Telemóvel:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Telemóvel Empresa.
        /// </summary>
        internal static string Telemóvel_Empresa {
            get {
                return ResourceManager.GetString("Telemóvel Empresa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Telemóvel Empresa:.
        /// </summary>
        internal static string Telemóvel_Empresa_ {
            get {
                return ResourceManager.GetString("Telemóvel Empresa:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Telemóvel Pessoal.
        /// </summary>
        internal static string Telemóvel_Pessoal {
            get {
                return ResourceManager.GetString("Telemóvel Pessoal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Telemóvel Pessoal:.
        /// </summary>
        internal static string Telemóvel_Pessoal_ {
            get {
                return ResourceManager.GetString("Telemóvel Pessoal:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temas.
        /// </summary>
        internal static string Temas {
            get {
                return ResourceManager.GetString("Temas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tempo de Atraso.
        /// </summary>
        internal static string Tempo_de_Atraso {
            get {
                return ResourceManager.GetString("Tempo de Atraso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tempo de Pausa.
        /// </summary>
        internal static string Tempo_de_Pausa {
            get {
                return ResourceManager.GetString("Tempo de Pausa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tempo min. Hora Extra:.
        /// </summary>
        internal static string Tempo_min__Hora_Extra_ {
            get {
                return ResourceManager.GetString("Tempo min. Hora Extra:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tempo min. movimentos:.
        /// </summary>
        internal static string Tempo_min__movimentos_ {
            get {
                return ResourceManager.GetString("Tempo min. movimentos:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tempo Previsto de Pausa.
        /// </summary>
        internal static string Tempo_Previsto_de_Pausa {
            get {
                return ResourceManager.GetString("Tempo Previsto de Pausa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tem a certeza que pretende alterar a Escala Sequencial?.
        /// </summary>
        internal static string Tem_a_certeza_que_pretende_alterar_a_Escala_Sequencial_ {
            get {
                return ResourceManager.GetString("Tem a certeza que pretende alterar a Escala Sequencial?", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tem a certeza que pretende cancelar?.
        /// </summary>
        internal static string Tem_a_certeza_que_pretende_cancelar_ {
            get {
                return ResourceManager.GetString("Tem a certeza que pretende cancelar?", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tem a certeza que pretende cancelar a alteração do Funcionário?.
        /// </summary>
        internal static string Tem_a_certeza_que_pretende_cancelar_a_alteração_do_Funcionário_ {
            get {
                return ResourceManager.GetString("Tem a certeza que pretende cancelar a alteração do Funcionário?", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tem a certeza que pretende cancelar a inserção de um plano diário?.
        /// </summary>
        internal static string Tem_a_certeza_que_pretende_cancelar_a_inserção_de_um_plano_diário_ {
            get {
                return ResourceManager.GetString("Tem a certeza que pretende cancelar a inserção de um plano diário?", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tem a certeza que pretende eliminar o feriado seleccionado?.
        /// </summary>
        internal static string Tem_a_certeza_que_pretende_eliminar_o_feriado_seleccionado_ {
            get {
                return ResourceManager.GetString("Tem a certeza que pretende eliminar o feriado seleccionado?", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tem a certeza que pretende eliminar o(s).
        /// </summary>
        internal static string Tem_a_certeza_que_pretende_eliminar_o_s_ {
            get {
                return ResourceManager.GetString("Tem a certeza que pretende eliminar o(s)", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tem a certeza que pretende eliminar o utilizador?.
        /// </summary>
        internal static string Tem_a_certeza_que_pretende_eliminar_o_utilizador_ {
            get {
                return ResourceManager.GetString("Tem a certeza que pretende eliminar o utilizador?", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tem a certeza que pretende fechar a aplicação?.
        /// </summary>
        internal static string Tem_a_certeza_que_pretende_fechar_a_aplicação_ {
            get {
                return ResourceManager.GetString("Tem a certeza que pretende fechar a aplicação?", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tem a certeza que pretende fechar a janela?.
        /// </summary>
        internal static string Tem_a_certeza_que_pretende_fechar_a_janela_ {
            get {
                return ResourceManager.GetString("Tem a certeza que pretende fechar a janela?", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tem a certeza que pretende fechar todas as janelas abertas?.
        /// </summary>
        internal static string Tem_a_certeza_que_pretende_fechar_todas_as_janelas_abertas_ {
            get {
                return ResourceManager.GetString("Tem a certeza que pretende fechar todas as janelas abertas?", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tem a certeza que pretende ignorar as excepções selecionadas?
        ///\nIrá deixar de as visualizar e poderá prejudicar os cálculos efectuados pela aplicação!
        ///\nA dalbevia não se responsabiliza por eventais perdas de dados!.
        /// </summary>
        internal static string Tem_a_certeza_que_pretende_ignorar_as_excepções_selecionadas__nIrá_deixar_de_as_visualizar_e_poderá_prejudicar_os_cálculos_efectuados_pela_aplicação__nA_dalbevia_não_se_responsabiliza_por_eventais_perdas_de_dados_ {
            get {
                return ResourceManager.GetString("Tem a certeza que pretende ignorar as excepções selecionadas?\\nIrá deixar de as visualiza" +
                        "r e poderá prejudicar os cálculos efectuados pela aplicação!\\nA dalbevia não" +
                        " se responsabiliza por eventais perdas de dados!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tem a certeza que pretende sair?.
        /// </summary>
        internal static string Tem_a_certeza_que_pretende_sair_ {
            get {
                return ResourceManager.GetString("Tem a certeza que pretende sair?", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tem de seleccionar os dados que pretende visualizar ou empregados!.
        /// </summary>
        internal static string Tem_de_seleccionar_os_dados_que_pretende_visualizar_ou_empregados_ {
            get {
                return ResourceManager.GetString("Tem de seleccionar os dados que pretende visualizar ou empregados!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tem de seleccionar uma Escala Mensal!.
        /// </summary>
        internal static string Tem_de_seleccionar_uma_Escala_Mensal_ {
            get {
                return ResourceManager.GetString("Tem de seleccionar uma Escala Mensal!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tem de seleccionar um funcionário!.
        /// </summary>
        internal static string Tem_de_seleccionar_um_funcionário_ {
            get {
                return ResourceManager.GetString("Tem de seleccionar um funcionário!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tem que seleccionar pelo menos um dia da semana onde o plano será aplicado!.
        /// </summary>
        internal static string Tem_que_seleccionar_pelo_menos_um_dia_da_semana_onde_o_plano_será_aplicado_ {
            get {
                return ResourceManager.GetString("Tem que seleccionar pelo menos um dia da semana onde o plano será aplicado!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ter.
        /// </summary>
        internal static string Ter {
            get {
                return ResourceManager.GetString("Ter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Terminais.
        /// </summary>
        internal static string Terminais {
            get {
                return ResourceManager.GetString("Terminais", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to terminais!.
        /// </summary>
        internal static string terminais_ {
            get {
                return ResourceManager.GetString("terminais!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Terminal.
        /// </summary>
        internal static string Terminal {
            get {
                return ResourceManager.GetString("Terminal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Terminal:.
        /// </summary>
        internal static string Terminal_ {
            get {
                return ResourceManager.GetString("Terminal:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Terminal Adicionado com sucesso, pretende adicionar mais terminais?.
        /// </summary>
        internal static string Terminal_Adicionado_com_sucesso__pretende_adicionar_mais_terminais_ {
            get {
                return ResourceManager.GetString("Terminal Adicionado com sucesso, pretende adicionar mais terminais?", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Terminal de Origem:.
        /// </summary>
        internal static string Terminal_de_Origem_ {
            get {
                return ResourceManager.GetString("Terminal de Origem:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Terça.
        /// </summary>
        internal static string Terça {
            get {
                return ResourceManager.GetString("Terça", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Terça-Feira.
        /// </summary>
        internal static string Terça_Feira {
            get {
                return ResourceManager.GetString("Terça-Feira", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Testar.
        /// </summary>
        internal static string Testar {
            get {
                return ResourceManager.GetString("Testar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Testar a Conexão ao Terminal usando os dados introduzidos..
        /// </summary>
        internal static string Testar_a_Conexão_ao_Terminal_usando_os_dados_introduzidos_ {
            get {
                return ResourceManager.GetString("Testar a Conexão ao Terminal usando os dados introduzidos.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Testar Conexão.
        /// </summary>
        internal static string Testar_Conexão {
            get {
                return ResourceManager.GetString("Testar Conexão", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to time.Track: A carregar.
        /// </summary>
        internal static string time_Track__A_carregar {
            get {
                return ResourceManager.GetString("time.Track: A carregar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to time.track é um produto dalbevia.
        /// </summary>
        internal static string time_track_é_um_produto_dalbevia {
            get {
                return ResourceManager.GetString("time.track é um produto dalbevia", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tipo.
        /// </summary>
        internal static string Tipo {
            get {
                return ResourceManager.GetString("Tipo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tipos Ausências dos funcionários.
        /// </summary>
        internal static string Tipos_Ausências_dos_funcionários {
            get {
                return ResourceManager.GetString("Tipos Ausências dos funcionários", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tipos de Ausências.
        /// </summary>
        internal static string Tipos_de_Ausências {
            get {
                return ResourceManager.GetString("Tipos de Ausências", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tipos de Ausências dos Funcionários.
        /// </summary>
        internal static string Tipos_de_Ausências_dos_Funcionários {
            get {
                return ResourceManager.GetString("Tipos de Ausências dos Funcionários", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to tipos de ausências para o Phc!.
        /// </summary>
        internal static string tipos_de_ausências_para_o_Phc_ {
            get {
                return ResourceManager.GetString("tipos de ausências para o Phc!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tipos de Horas Extra.
        /// </summary>
        internal static string Tipos_de_Horas_Extra {
            get {
                return ResourceManager.GetString("Tipos de Horas Extra", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to tipos de horas extra para o Phc!.
        /// </summary>
        internal static string tipos_de_horas_extra_para_o_Phc_ {
            get {
                return ResourceManager.GetString("tipos de horas extra para o Phc!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tipos de Paragens.
        /// </summary>
        internal static string Tipos_de_Paragens {
            get {
                return ResourceManager.GetString("Tipos de Paragens", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tipos de Pausas de Horários.
        /// </summary>
        internal static string Tipos_de_Pausas_de_Horários {
            get {
                return ResourceManager.GetString("Tipos de Pausas de Horários", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tipos de Terminais.
        /// </summary>
        internal static string Tipos_de_Terminais {
            get {
                return ResourceManager.GetString("Tipos de Terminais", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tipo:.
        /// </summary>
        internal static string Tipo_ {
            get {
                return ResourceManager.GetString("Tipo:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tipo de ausências.
        /// </summary>
        internal static string Tipo_de_ausências {
            get {
                return ResourceManager.GetString("Tipo de ausências", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tipo de Comunicação:.
        /// </summary>
        internal static string Tipo_de_Comunicação_ {
            get {
                return ResourceManager.GetString("Tipo de Comunicação:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tipo de Conexão:.
        /// </summary>
        internal static string Tipo_de_Conexão_ {
            get {
                return ResourceManager.GetString("Tipo de Conexão:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tipo de excepcao invulgar não identificada!.
        /// </summary>
        internal static string Tipo_de_excepcao_invulgar_não_identificada_ {
            get {
                return ResourceManager.GetString("Tipo de excepcao invulgar não identificada!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tipo de Excepção.
        /// </summary>
        internal static string Tipo_de_Excepção {
            get {
                return ResourceManager.GetString("Tipo de Excepção", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tipo de exportação:.
        /// </summary>
        internal static string Tipo_de_exportação_ {
            get {
                return ResourceManager.GetString("Tipo de exportação:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tipo de Faltas.
        /// </summary>
        internal static string Tipo_de_Faltas {
            get {
                return ResourceManager.GetString("Tipo de Faltas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tipo de Falta/Hora.
        /// </summary>
        internal static string Tipo_de_Falta_Hora {
            get {
                return ResourceManager.GetString("Tipo de Falta/Hora", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tipo de Horas Extra.
        /// </summary>
        internal static string Tipo_de_Horas_Extra {
            get {
                return ResourceManager.GetString("Tipo de Horas Extra", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tipo de Horário.
        /// </summary>
        internal static string Tipo_de_Horário {
            get {
                return ResourceManager.GetString("Tipo de Horário", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tipo de Movimento.
        /// </summary>
        internal static string Tipo_de_Movimento {
            get {
                return ResourceManager.GetString("Tipo de Movimento", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tipo de Operação:.
        /// </summary>
        internal static string Tipo_de_Operação_ {
            get {
                return ResourceManager.GetString("Tipo de Operação:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tipo de Paragem.
        /// </summary>
        internal static string Tipo_de_Paragem {
            get {
                return ResourceManager.GetString("Tipo de Paragem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tipo de Sangue.
        /// </summary>
        internal static string Tipo_de_Sangue {
            get {
                return ResourceManager.GetString("Tipo de Sangue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tipo de Sangue:.
        /// </summary>
        internal static string Tipo_de_Sangue_ {
            get {
                return ResourceManager.GetString("Tipo de Sangue:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tipo de Verificação.
        /// </summary>
        internal static string Tipo_de_Verificação {
            get {
                return ResourceManager.GetString("Tipo de Verificação", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Titulo.
        /// </summary>
        internal static string Titulo {
            get {
                return ResourceManager.GetString("Titulo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tocar sons ao receber movimentos.
        /// </summary>
        internal static string Tocar_sons_ao_receber_movimentos {
            get {
                return ResourceManager.GetString("Tocar sons ao receber movimentos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Todas as Quartas.
        /// </summary>
        internal static string Todas_as_Quartas {
            get {
                return ResourceManager.GetString("Todas as Quartas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Todas as Quintas.
        /// </summary>
        internal static string Todas_as_Quintas {
            get {
                return ResourceManager.GetString("Todas as Quintas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Todas as Segundas.
        /// </summary>
        internal static string Todas_as_Segundas {
            get {
                return ResourceManager.GetString("Todas as Segundas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Todas as Sextas.
        /// </summary>
        internal static string Todas_as_Sextas {
            get {
                return ResourceManager.GetString("Todas as Sextas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Todas as Terças.
        /// </summary>
        internal static string Todas_as_Terças {
            get {
                return ResourceManager.GetString("Todas as Terças", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Todos.
        /// </summary>
        internal static string Todos {
            get {
                return ResourceManager.GetString("Todos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Todos os dias.
        /// </summary>
        internal static string Todos_os_dias {
            get {
                return ResourceManager.GetString("Todos os dias", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Todos os dias úteis.
        /// </summary>
        internal static string Todos_os_dias_úteis {
            get {
                return ResourceManager.GetString("Todos os dias úteis", resourceCulture);
            }
        }
    }
}
