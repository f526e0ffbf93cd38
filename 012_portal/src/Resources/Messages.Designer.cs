namespace Resources {
    /// <summary>
    ///   Uma classe de recurso fortemente tipado, para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Essa classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente
    // com a opção /str ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.Application.StronglyTypedResourceProxyBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class Messages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Messages() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.Messages", global::System.Reflection.Assembly.Load("App_GlobalResources"));
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos que usam esta classe de recurso fortemente tipada.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string a {
            get {
                return ResourceManager.GetString("a", resourceCulture);
            }
        }
        
        internal static string a1 {
            get {
                return ResourceManager.GetString("a1", resourceCulture);
            }
        }
        
        internal static string Abril {
            get {
                return ResourceManager.GetString("Abril", resourceCulture);
            }
        }
        
        internal static string Aceite {
            get {
                return ResourceManager.GetString("Aceite", resourceCulture);
            }
        }
        
        internal static string Acerca {
            get {
                return ResourceManager.GetString("Acerca", resourceCulture);
            }
        }
        
        internal static string Acerca_time_Track {
            get {
                return ResourceManager.GetString("Acerca time.Track", resourceCulture);
            }
        }
        
        internal static string Activa {
            get {
                return ResourceManager.GetString("Activa", resourceCulture);
            }
        }
        
        internal static string Activo {
            get {
                return ResourceManager.GetString("Activo", resourceCulture);
            }
        }
        
        internal static string Activo_ {
            get {
                return ResourceManager.GetString("Activo:", resourceCulture);
            }
        }
        
        internal static string Actualizar {
            get {
                return ResourceManager.GetString("Actualizar", resourceCulture);
            }
        }
        
        internal static string Actualizar_as_estatisticas {
            get {
                return ResourceManager.GetString("Actualizar as estatisticas", resourceCulture);
            }
        }
        
        internal static string Actualizar_Dados {
            get {
                return ResourceManager.GetString("Actualizar Dados", resourceCulture);
            }
        }
        
        internal static string Actualizar_os_dados_na_tabela_consoante_as_opções_seleccionadas_ {
            get {
                return ResourceManager.GetString("Actualizar os dados na tabela consoante as opções seleccionadas.", resourceCulture);
            }
        }
        
        internal static string Actualizar_o_calculo_das_horas_de_trabalho_ {
            get {
                return ResourceManager.GetString("Actualizar o calculo das horas de trabalho.", resourceCulture);
            }
        }
        
        internal static string Actualiza_os_dados_da_tabela_consoante_as_opções_seleccionadas_ {
            get {
                return ResourceManager.GetString("Actualiza os dados da tabela consoante as opções seleccionadas.", resourceCulture);
            }
        }
        
        internal static string adicionadas_para_esta_escala_mensal__Pretende_substitui_los_ {
            get {
                return ResourceManager.GetString("adicionadas para esta escala mensal! Pretende substitui-los?", resourceCulture);
            }
        }
        
        internal static string adicionado_com_sucesso_ {
            get {
                return ResourceManager.GetString("adicionado com sucesso!", resourceCulture);
            }
        }
        
        internal static string Adicionar {
            get {
                return ResourceManager.GetString("Adicionar", resourceCulture);
            }
        }
        
        internal static string Adicionar_Ausência {
            get {
                return ResourceManager.GetString("Adicionar Ausência", resourceCulture);
            }
        }
        
        internal static string Adicionar_ausências {
            get {
                return ResourceManager.GetString("Adicionar ausências", resourceCulture);
            }
        }
        
        internal static string Adicionar_ausências_aos_funcionários_seleccionados_ {
            get {
                return ResourceManager.GetString("Adicionar ausências aos funcionários seleccionados.", resourceCulture);
            }
        }
        
        internal static string Adicionar_escalas_ {
            get {
                return ResourceManager.GetString("Adicionar escalas.", resourceCulture);
            }
        }
        
        internal static string Adicionar_Funcionários {
            get {
                return ResourceManager.GetString("Adicionar Funcionários", resourceCulture);
            }
        }
        
        internal static string Adicionar_funcionário_ {
            get {
                return ResourceManager.GetString("Adicionar funcionário.", resourceCulture);
            }
        }
        
        internal static string Adicionar_férias {
            get {
                return ResourceManager.GetString("Adicionar férias", resourceCulture);
            }
        }
        
        internal static string Adicionar_Férias1 {
            get {
                return ResourceManager.GetString("Adicionar Férias1", resourceCulture);
            }
        }
        
        internal static string Adicionar_Férias_ {
            get {
                return ResourceManager.GetString("Adicionar Férias.", resourceCulture);
            }
        }
        
        internal static string Adicionar_férias_aos_funcionários_seleccionados_ {
            get {
                return ResourceManager.GetString("Adicionar férias aos funcionários seleccionados.", resourceCulture);
            }
        }
        
        internal static string Adicionar_horário {
            get {
                return ResourceManager.GetString("Adicionar horário", resourceCulture);
            }
        }
        
        internal static string Adicionar_Impressão_digital {
            get {
                return ResourceManager.GetString("Adicionar Impressão digital", resourceCulture);
            }
        }
        
        internal static string Adicionar_Impressões_digitais {
            get {
                return ResourceManager.GetString("Adicionar Impressões digitais", resourceCulture);
            }
        }
        
        internal static string Adicionar_movimento_ {
            get {
                return ResourceManager.GetString("Adicionar movimento.", resourceCulture);
            }
        }
        
        internal static string Adicionar_nova_pausa_ {
            get {
                return ResourceManager.GetString("Adicionar nova pausa.", resourceCulture);
            }
        }
        
        internal static string Adicionar_Plano_de_Trabalho {
            get {
                return ResourceManager.GetString("Adicionar Plano de Trabalho", resourceCulture);
            }
        }
        
        internal static string Adicionar_Plano_Diário {
            get {
                return ResourceManager.GetString("Adicionar Plano Diário", resourceCulture);
            }
        }
        
        internal static string Adicionar_plano_diário_ {
            get {
                return ResourceManager.GetString("Adicionar plano diário.", resourceCulture);
            }
        }
        
        internal static string Adicionar_Terminais {
            get {
                return ResourceManager.GetString("Adicionar Terminais", resourceCulture);
            }
        }
        
        internal static string Adicionar_terminais_ {
            get {
                return ResourceManager.GetString("Adicionar terminais.", resourceCulture);
            }
        }
        
        internal static string Adicionar_Terminal {
            get {
                return ResourceManager.GetString("Adicionar Terminal", resourceCulture);
            }
        }
        
        internal static string Adicionar__Alterar__Eliminar_Escalas_Sequenciais {
            get {
                return ResourceManager.GetString("Adicionar, Alterar, Eliminar Escalas Sequenciais", resourceCulture);
            }
        }
        
        internal static string Adicionar__Alterar__Eliminar_Escalas_Sequenciais_ {
            get {
                return ResourceManager.GetString("Adicionar, Alterar, Eliminar Escalas Sequenciais.", resourceCulture);
            }
        }
        
        internal static string Adicionário_Horário_ {
            get {
                return ResourceManager.GetString("Adicionário Horário.", resourceCulture);
            }
        }
        
        internal static string Administradores_eliminados_ {
            get {
                return ResourceManager.GetString("Administradores eliminados.", resourceCulture);
            }
        }
        
        internal static string Agosto {
            get {
                return ResourceManager.GetString("Agosto", resourceCulture);
            }
        }
        
        internal static string Aguarde___ {
            get {
                return ResourceManager.GetString("Aguarde...", resourceCulture);
            }
        }
        
        internal static string Ajuda {
            get {
                return ResourceManager.GetString("Ajuda", resourceCulture);
            }
        }
        
        internal static string Alertas {
            get {
                return ResourceManager.GetString("Alertas", resourceCulture);
            }
        }
        
        internal static string Alterar {
            get {
                return ResourceManager.GetString("Alterar", resourceCulture);
            }
        }
        
        internal static string Alterar_ausência_seleccionada_na_tabela_ {
            get {
                return ResourceManager.GetString("Alterar ausência seleccionada na tabela.", resourceCulture);
            }
        }
        
        internal static string Alterar_a_Informação_ {
            get {
                return ResourceManager.GetString("Alterar a Informação.", resourceCulture);
            }
        }
        
        internal static string Alterar_a_pausa_seleccionada_ {
            get {
                return ResourceManager.GetString("Alterar a pausa seleccionada.", resourceCulture);
            }
        }
        
        internal static string Alterar_dados_do_funcionário_ {
            get {
                return ResourceManager.GetString("Alterar dados do funcionário.", resourceCulture);
            }
        }
        
        internal static string Alterar_escalas_ {
            get {
                return ResourceManager.GetString("Alterar escalas.", resourceCulture);
            }
        }
        
        internal static string Alterar_Informação {
            get {
                return ResourceManager.GetString("Alterar Informação", resourceCulture);
            }
        }
        
        internal static string Alterar_o_feriado_seleccionado_ {
            get {
                return ResourceManager.GetString("Alterar o feriado seleccionado.", resourceCulture);
            }
        }
        
        internal static string Alterar_o_nivel_de_Zoom_da_pré_visualização_ {
            get {
                return ResourceManager.GetString("Alterar o nivel de Zoom da pré-visualização.", resourceCulture);
            }
        }
        
        internal static string Alterar_Plano_de_Trabalho {
            get {
                return ResourceManager.GetString("Alterar Plano de Trabalho", resourceCulture);
            }
        }
        
        internal static string Alterar_Plano_de_Trabalho_ {
            get {
                return ResourceManager.GetString("Alterar Plano de Trabalho.", resourceCulture);
            }
        }
        
        internal static string Alterar_Plano_Diário {
            get {
                return ResourceManager.GetString("Alterar Plano Diário", resourceCulture);
            }
        }
        
        internal static string Alteração_do_idioma_efectuada_com_sucesso__Por_favor_reinicie_a_aplicação_para_que_as_novas_deficinições_de_idioma_sejam_aplicadas_ {
            get {
                return ResourceManager.GetString("Alteração do idioma efectuada com sucesso! Por favor reinicie a aplicação para que as novas deficinições de idioma sejam aplicadas.", resourceCulture);
            }
        }
        
        internal static string Alteração_efectuada_com_sucesso__nporém_ocorreu_um_erro_ao_actualizar_as_ausências_ {
            get {
                return ResourceManager.GetString("Alteração efectuada com sucesso,\\nporém ocorreu um erro ao actualizar as ausências.", resourceCulture);
            }
        }
        
        internal static string Alterações_e_Excepções {
            get {
                return ResourceManager.GetString("Alterações e Excepções", resourceCulture);
            }
        }
        
        internal static string Alterações_no_plano_de_trabalho {
            get {
                return ResourceManager.GetString("Alterações no plano de trabalho", resourceCulture);
            }
        }
        
        internal static string Altere_o_tamanho_das_folhas_de_impressão_ {
            get {
                return ResourceManager.GetString("Altere o tamanho das folhas de impressão.", resourceCulture);
            }
        }
        
        internal static string Ano {
            get {
                return ResourceManager.GetString("Ano", resourceCulture);
            }
        }
        
        internal static string Anos_de_Serviço_ {
            get {
                return ResourceManager.GetString("Anos de Serviço:", resourceCulture);
            }
        }
        
        internal static string Ano_ {
            get {
                return ResourceManager.GetString("Ano:", resourceCulture);
            }
        }
        
        internal static string Anterior {
            get {
                return ResourceManager.GetString("Anterior", resourceCulture);
            }
        }
        
        internal static string Antigo_Empregado {
            get {
                return ResourceManager.GetString("Antigo Empregado", resourceCulture);
            }
        }
        
        internal static string Antigo_Plano_Diário_ {
            get {
                return ResourceManager.GetString("Antigo Plano Diário:", resourceCulture);
            }
        }
        
        internal static string anual {
            get {
                return ResourceManager.GetString("anual", resourceCulture);
            }
        }
        
        internal static string Ao_alterar_a_Escala_Mensal_poderá_perder_o_histórico_dos_movimentos_já_efectuados__pretende_continuar_ {
            get {
                return ResourceManager.GetString("Ao alterar a Escala Mensal poderá perder o histórico dos movimentos já efectuados, pretende continuar?", resourceCulture);
            }
        }
        
        internal static string Ao_efectuar_esta_alteração_pode_alterar_o_histórico_da_aplicação__Pretende_continuar_ {
            get {
                return ResourceManager.GetString("Ao efectuar esta alteração pode alterar o histórico da aplicação. Pretende continuar?", resourceCulture);
            }
        }
        
        internal static string Ao_efectuar_esta_operação_irá_alterar_as_escalas_já_definidas__pretende_continuar_ {
            get {
                return ResourceManager.GetString("Ao efectuar esta operação irá alterar as escalas já definidas, pretende continuar?", resourceCulture);
            }
        }
        
        internal static string Ao_guardar_estas_alterações__poderá_alterar_valores_nos_dados_já_introduzidos__Pretende_continuar_ {
            get {
                return ResourceManager.GetString("Ao guardar estas alterações, poderá alterar valores nos dados já introduzidos! Pretende continuar?", resourceCulture);
            }
        }
        
        internal static string Ao_pausa_que_pretende_adicionar_fica_sobreposta_a_uma_pausa_já_existente_ {
            get {
                return ResourceManager.GetString("Ao pausa que pretende adicionar fica sobreposta a uma pausa já existente!", resourceCulture);
            }
        }
        
        internal static string Ao_pausa_que_pretende_alterar_fica_subreposta_a_uma_pausa_já_existente_ {
            get {
                return ResourceManager.GetString("Ao pausa que pretende alterar fica subreposta a uma pausa já existente!", resourceCulture);
            }
        }
        
        internal static string Apagar {
            get {
                return ResourceManager.GetString("Apagar", resourceCulture);
            }
        }
        
        internal static string Apagar_foto_ {
            get {
                return ResourceManager.GetString("Apagar foto.", resourceCulture);
            }
        }
        
        internal static string Apagar_os_dados_importados_ {
            get {
                return ResourceManager.GetString("Apagar os dados importados.", resourceCulture);
            }
        }
        
        internal static string apenas_suporta_10_funcionários_ {
            get {
                return ResourceManager.GetString("apenas suporta 10 funcionários!", resourceCulture);
            }
        }
        
        internal static string Aplicar {
            get {
                return ResourceManager.GetString("Aplicar", resourceCulture);
            }
        }
        
        internal static string Aplicar_a_operação_seleccionada_ {
            get {
                return ResourceManager.GetString("Aplicar a operação seleccionada.", resourceCulture);
            }
        }
        
        internal static string Aplicar_Escala_Sequencial {
            get {
                return ResourceManager.GetString("Aplicar Escala Sequencial", resourceCulture);
            }
        }
        
        internal static string Aplicar_Plano_de_Trabalho_Sequencial {
            get {
                return ResourceManager.GetString("Aplicar Plano de Trabalho Sequencial", resourceCulture);
            }
        }
        
        internal static string Aplicar_Plano_Sequencial {
            get {
                return ResourceManager.GetString("Aplicar Plano Sequencial", resourceCulture);
            }
        }
        
        internal static string Aplica_o_Plano_Sequencial_de_acordo_com_as_opções_seleccionadas_ {
            get {
                return ResourceManager.GetString("Aplica o Plano Sequencial de acordo com as opções seleccionadas.", resourceCulture);
            }
        }
        
        internal static string Aplicação {
            get {
                return ResourceManager.GetString("Aplicação", resourceCulture);
            }
        }
        
        internal static string Arraste_para_aqui_a_coluna_que_pretende_filtrar_ {
            get {
                return ResourceManager.GetString("Arraste para aqui a coluna que pretende filtrar.", resourceCulture);
            }
        }
        
        internal static string Arredondar_horas_extras_parametrizadas {
            get {
                return ResourceManager.GetString("Arredondar horas extras parametrizadas", resourceCulture);
            }
        }
        
        internal static string Aspecto_da_Aplicação {
            get {
                return ResourceManager.GetString("Aspecto da Aplicação", resourceCulture);
            }
        }
        
        internal static string Aspecto_da_aplicação_ {
            get {
                return ResourceManager.GetString("Aspecto da aplicação:", resourceCulture);
            }
        }
        
        internal static string As_Férias_do_funcionário_número {
            get {
                return ResourceManager.GetString("As Férias do funcionário número", resourceCulture);
            }
        }
        
        internal static string As_férias_foram_actualizadas_com_sucesso_ {
            get {
                return ResourceManager.GetString("As férias foram actualizadas com sucesso!", resourceCulture);
            }
        }
        
        internal static string As_férias_foram_eliminadas_com_sucesso_ {
            get {
                return ResourceManager.GetString("As férias foram eliminadas com sucesso!", resourceCulture);
            }
        }
        
        internal static string As_horas_efectivas_de_trabalho_são_diferentes_da_introduzida__pretende_actualiza_las__Horas_Efectivas_ {
            get {
                return ResourceManager.GetString("As horas efectivas de trabalho são diferentes da introduzida, pretende actualiza-las (Horas Efectivas:", resourceCulture);
            }
        }
        
        internal static string Atalho_ {
            get {
                return ResourceManager.GetString("Atalho:", resourceCulture);
            }
        }
        
        internal static string Atenção_ {
            get {
                return ResourceManager.GetString("Atenção!", resourceCulture);
            }
        }
        
        internal static string Atenção__O_número_de_funcionário_no_KamaeGest_tem_que_ser_igual_ao_do_time_track_ {
            get {
                return ResourceManager.GetString("Atenção! O número de funcionário no KamaeGest tem que ser igual ao do time.track!", resourceCulture);
            }
        }
        
        internal static string Atenção__O_número_de_Funcionário_no_Phc_tem_que_ser_igual_ao_do_time_Track_ {
            get {
                return ResourceManager.GetString("Atenção! O número de Funcionário no Phc tem que ser igual ao do time.Track!", resourceCulture);
            }
        }
        
        internal static string Atrasado {
            get {
                return ResourceManager.GetString("Atrasado", resourceCulture);
            }
        }
        
        internal static string Atrasados {
            get {
                return ResourceManager.GetString("Atrasados", resourceCulture);
            }
        }
        
        internal static string Atraso {
            get {
                return ResourceManager.GetString("Atraso", resourceCulture);
            }
        }
        
        internal static string Atrasos {
            get {
                return ResourceManager.GetString("Atrasos", resourceCulture);
            }
        }
        
        internal static string até_ {
            get {
                return ResourceManager.GetString("até:", resourceCulture);
            }
        }
        
        internal static string Aumentar {
            get {
                return ResourceManager.GetString("Aumentar", resourceCulture);
            }
        }
        
        internal static string Aumentar_ou_diminuir_a_impressão_sobre_a_percentagem_do_seu_actual_tamenho_ {
            get {
                return ResourceManager.GetString("Aumentar ou diminuir a impressão sobre a percentagem do seu actual tamenho.", resourceCulture);
            }
        }
        
        internal static string Ausencias {
            get {
                return ResourceManager.GetString("Ausencias", resourceCulture);
            }
        }
        
        internal static string Ausência {
            get {
                return ResourceManager.GetString("Ausência", resourceCulture);
            }
        }
        
        internal static string Ausências {
            get {
                return ResourceManager.GetString("Ausências", resourceCulture);
            }
        }
        
        internal static string Ausências_de_Funcionários {
            get {
                return ResourceManager.GetString("Ausências de Funcionários", resourceCulture);
            }
        }
        
        internal static string Ausências_dos_Funcionários {
            get {
                return ResourceManager.GetString("Ausências dos Funcionários", resourceCulture);
            }
        }
        
        internal static string Ausências_e_Férias {
            get {
                return ResourceManager.GetString("Ausências e Férias", resourceCulture);
            }
        }
        
        internal static string Ausências_Injustificadas {
            get {
                return ResourceManager.GetString("Ausências Injustificadas", resourceCulture);
            }
        }
        
        internal static string Ausências_Justificadas {
            get {
                return ResourceManager.GetString("Ausências Justificadas", resourceCulture);
            }
        }
        
        internal static string Ausência_Prevista {
            get {
                return ResourceManager.GetString("Ausência Prevista", resourceCulture);
            }
        }
        
        internal static string autenticado_a {
            get {
                return ResourceManager.GetString("autenticado a", resourceCulture);
            }
        }
        
        internal static string Autenticação_Web {
            get {
                return ResourceManager.GetString("Autenticação Web", resourceCulture);
            }
        }
        
        internal static string Aviso {
            get {
                return ResourceManager.GetString("Aviso", resourceCulture);
            }
        }
        
        internal static string Aviso_ {
            get {
                return ResourceManager.GetString("Aviso!", resourceCulture);
            }
        }
        
        internal static string A_adicionar_movimento {
            get {
                return ResourceManager.GetString("A adicionar movimento", resourceCulture);
            }
        }
        
        internal static string A_aplicação_continuará_a_correr_até_ser_terminada_ {
            get {
                return ResourceManager.GetString("A aplicação continuará a correr até ser terminada.", resourceCulture);
            }
        }
        
        internal static string A_aplicação_está_connectada_à_base_de_dados_ {
            get {
                return ResourceManager.GetString("A aplicação está connectada à base de dados!", resourceCulture);
            }
        }
        
        internal static string A_aplicação_já_se_encontra_em_execução_ {
            get {
                return ResourceManager.GetString("A aplicação já se encontra em execução!", resourceCulture);
            }
        }
        
        internal static string A_aplicação_não_tem_terminais_adicionados_ {
            get {
                return ResourceManager.GetString("A aplicação não tem terminais adicionados!", resourceCulture);
            }
        }
        
        internal static string A_Ausência_do_funcionário_número {
            get {
                return ResourceManager.GetString("A Ausência do funcionário número", resourceCulture);
            }
        }
        
        internal static string A_ausência_foi_actualizada_com_sucesso_ {
            get {
                return ResourceManager.GetString("A ausência foi actualizada com sucesso!", resourceCulture);
            }
        }
        
        internal static string A_ausência_foi_eliminada_com_sucesso_ {
            get {
                return ResourceManager.GetString("A ausência foi eliminada com sucesso!", resourceCulture);
            }
        }
        
        internal static string A_carregar_os_dados_ {
            get {
                return ResourceManager.GetString("A carregar os dados.", resourceCulture);
            }
        }
        
        internal static string A_carregar_os_movimentos_ {
            get {
                return ResourceManager.GetString("A carregar os movimentos.", resourceCulture);
            }
        }
        
        internal static string A_Cidade_não_pode_ser_eliminada_porque_está_a_ser_usada_ {
            get {
                return ResourceManager.GetString("A Cidade não pode ser eliminada porque está a ser usada!", resourceCulture);
            }
        }
        
        internal static string A_data_da_alteração_não_pode_ser_inferior_à_do_dia_a_seguir_à_data_actual_ {
            get {
                return ResourceManager.GetString("A data da alteração não pode ser inferior à do dia a seguir à data actual.", resourceCulture);
            }
        }
        
        internal static string A_data_de_fim_do_período_de_tempo_tem_de_ser_superior_à_data_inicial_ {
            get {
                return ResourceManager.GetString("A data de fim do período de tempo tem de ser superior à data inicial!", resourceCulture);
            }
        }
        
        internal static string A_data_de_fim_tem_de_ser_maior_que_a_data_de_inicio_ {
            get {
                return ResourceManager.GetString("A data de fim tem de ser maior que a data de inicio!", resourceCulture);
            }
        }
        
        internal static string A_data_de_início_do_intervalo_a_pesquisar_tem_de_ser_inferior_á_data_de_fim_ {
            get {
                return ResourceManager.GetString("A data de início do intervalo a pesquisar tem de ser inferior á data de fim!", resourceCulture);
            }
        }
        
        internal static string A_data_de_início_não_pode_ser_maior_que_a_data_de_fim_ {
            get {
                return ResourceManager.GetString("A data de início não pode ser maior que a data de fim!", resourceCulture);
            }
        }
        
        internal static string A_data_de_nascimento_não_pode_ser_superior_á_data_actual_ {
            get {
                return ResourceManager.GetString("A data de nascimento não pode ser superior á data actual!", resourceCulture);
            }
        }
        
        internal static string A_data_de_nascimento_tem_de_ser_maior_que_a_data_de_entrada_ {
            get {
                return ResourceManager.GetString("A data de nascimento tem de ser maior que a data de entrada!", resourceCulture);
            }
        }
        
        internal static string A_data_final_não_pode_ser_anterior_à_data_de_início__ {
            get {
                return ResourceManager.GetString("A data final não pode ser anterior à data de início!!", resourceCulture);
            }
        }
        
        internal static string A_data_não_pode_ser_superior_á_data_actual_ {
            get {
                return ResourceManager.GetString("A data não pode ser superior á data actual!", resourceCulture);
            }
        }
        
        internal static string A_escala_mensal_pode_ser_eliminada_porque_está_a_ser_usada_ {
            get {
                return ResourceManager.GetString("A escala mensal pode ser eliminada porque está a ser usada!", resourceCulture);
            }
        }
        
        internal static string A_Faltar {
            get {
                return ResourceManager.GetString("A Faltar", resourceCulture);
            }
        }
        
        internal static string A_habilitação_literária_não_pode_ser_eliminada_porque_está_a_ser_usada_ {
            get {
                return ResourceManager.GetString("A habilitação literária não pode ser eliminada porque está a ser usada!", resourceCulture);
            }
        }
        
        internal static string A_hora_de_inicio_da_pausa_tem_de_ser_inferior_à_hora_de_fim_ {
            get {
                return ResourceManager.GetString("A hora de inicio da pausa tem de ser inferior à hora de fim.", resourceCulture);
            }
        }
        
        internal static string A_hora_de_início_da_escala_não_pode_ser_igual_à_hora_de_fim_ {
            get {
                return ResourceManager.GetString("A hora de início da escala não pode ser igual à hora de fim!", resourceCulture);
            }
        }
        
        internal static string A_hora_de_início_da_pausa_não_pode_ser_igual_à_hora_de_fim_ {
            get {
                return ResourceManager.GetString("A hora de início da pausa não pode ser igual à hora de fim!", resourceCulture);
            }
        }
        
        internal static string A_inicializar_parâmetros_ {
            get {
                return ResourceManager.GetString("A inicializar parâmetros.", resourceCulture);
            }
        }
        
        internal static string A_iniciar_a_aplicação_ {
            get {
                return ResourceManager.GetString("A iniciar a aplicação.", resourceCulture);
            }
        }
        
        internal static string A_iniciar_o_monitor_ {
            get {
                return ResourceManager.GetString("A iniciar o monitor.", resourceCulture);
            }
        }
        
        internal static string A_ligar_a_câmara_ {
            get {
                return ResourceManager.GetString("A ligar a câmara.", resourceCulture);
            }
        }
        
        internal static string A_DalbeVia {
            get {
                return ResourceManager.GetString("A DalbeVia", resourceCulture);
            }
        }
        
        internal static string A_nacionalidade_não_pode_ser_eliminada_porque_está_a_ser_usada_ {
            get {
                return ResourceManager.GetString("A nacionalidade não pode ser eliminada porque está a ser usada!", resourceCulture);
            }
        }
        
        internal static string A_operação_foi_cancelada_uma_vez_que_existem_funcionarios_associados_aos_departamentos_ {
            get {
                return ResourceManager.GetString("A operação foi cancelada uma vez que existem funcionarios associados aos departamentos.", resourceCulture);
            }
        }
        
        internal static string A_pausa {
            get {
                return ResourceManager.GetString("A pausa", resourceCulture);
            }
        }
        
        internal static string A_pausa_tem_de_estar_dentro_do_horário_de_trabalho_ {
            get {
                return ResourceManager.GetString("A pausa tem de estar dentro do horário de trabalho!", resourceCulture);
            }
        }
        
        internal static string A_permissão_que_pretende_eliminar_esta_a_ser_usada_ {
            get {
                return ResourceManager.GetString("A permissão que pretende eliminar esta a ser usada!", resourceCulture);
            }
        }
        
        internal static string A_processar_os_dados_ {
            get {
                return ResourceManager.GetString("A processar os dados!", resourceCulture);
            }
        }
        
        internal static string A_quando_da_aplicação_da_sequência_no_plano_de_trabalho__se_esta_chegar_ao_fim_é_reiniciada_ {
            get {
                return ResourceManager.GetString("A quando da aplicação da sequência no plano de trabalho, se esta chegar ao fim é reiniciada.", resourceCulture);
            }
        }
        
        internal static string A_razão_da_ausência_não_pode_ser_eliminada_porque_está_a_ser_usada_ {
            get {
                return ResourceManager.GetString("A razão da ausência não pode ser eliminada porque está a ser usada!", resourceCulture);
            }
        }
        
        internal static string A_SMS_Q_N_Queria_Aparecer {
            get {
                return ResourceManager.GetString("A_SMS_Q_N_Queria_Aparecer", resourceCulture);
            }
        }
        
        internal static string A_tentar_conectar_se_aos_terminais_ {
            get {
                return ResourceManager.GetString("A tentar conectar-se aos terminais.", resourceCulture);
            }
        }
        
        internal static string A_tentar_conectar_se_à_base_de_dados_ {
            get {
                return ResourceManager.GetString("A tentar conectar-se à base de dados.", resourceCulture);
            }
        }
        
        internal static string A_tentar_connectar_se_à_base_de_dados_ {
            get {
                return ResourceManager.GetString("A tentar connectar-se à base de dados.", resourceCulture);
            }
        }
        
        internal static string A_verificar_estatisticas_ {
            get {
                return ResourceManager.GetString("A verificar estatisticas.", resourceCulture);
            }
        }
        
        internal static string A_verificar_movimentos_ {
            get {
                return ResourceManager.GetString("A verificar movimentos.", resourceCulture);
            }
        }
        
        internal static string A_versão {
            get {
                return ResourceManager.GetString("A versão", resourceCulture);
            }
        }
        
        internal static string A__Em_Ausência {
            get {
                return ResourceManager.GetString("A- Em Ausência", resourceCulture);
            }
        }
        
        internal static string Backup {
            get {
                return ResourceManager.GetString("Backup", resourceCulture);
            }
        }
        
        internal static string Backup_Base_de_Dados {
            get {
                return ResourceManager.GetString("Backup Base de Dados", resourceCulture);
            }
        }
        
        internal static string Backup_efectuado_com_sucesso_ {
            get {
                return ResourceManager.GetString("Backup efectuado com sucesso!", resourceCulture);
            }
        }
        
        internal static string Base_de_Dados {
            get {
                return ResourceManager.GetString("Base de Dados", resourceCulture);
            }
        }
        
        internal static string Base_de_dados1 {
            get {
                return ResourceManager.GetString("Base de dados1", resourceCulture);
            }
        }
        
        internal static string Base_de_dados_ {
            get {
                return ResourceManager.GetString("Base de dados:", resourceCulture);
            }
        }
        
        internal static string Baud_Rate_ {
            get {
                return ResourceManager.GetString("Baud Rate:", resourceCulture);
            }
        }
        
        internal static string Baund_Rate_ {
            get {
                return ResourceManager.GetString("Baund Rate:", resourceCulture);
            }
        }
        
        internal static string Bilhete_de_Identidada_ {
            get {
                return ResourceManager.GetString("Bilhete de Identidada:", resourceCulture);
            }
        }
        
        internal static string Bilhete_de_Identidade {
            get {
                return ResourceManager.GetString("Bilhete de Identidade", resourceCulture);
            }
        }
        
        internal static string Bilhete_de_Identidade_ {
            get {
                return ResourceManager.GetString("Bilhete de Identidade:", resourceCulture);
            }
        }
        
        internal static string Cabeçalho_e_Rodapé {
            get {
                return ResourceManager.GetString("Cabeçalho e Rodapé", resourceCulture);
            }
        }
        
        internal static string Calculo_dos_dados_terminado_ {
            get {
                return ResourceManager.GetString("Calculo dos dados terminado!", resourceCulture);
            }
        }
        
        internal static string Calendário {
            get {
                return ResourceManager.GetString("Calendário", resourceCulture);
            }
        }
        
        internal static string Calendário1 {
            get {
                return ResourceManager.GetString("Calendário1", resourceCulture);
            }
        }
        
        internal static string Caminho_ {
            get {
                return ResourceManager.GetString("Caminho:", resourceCulture);
            }
        }
        
        internal static string Cancelar {
            get {
                return ResourceManager.GetString("Cancelar", resourceCulture);
            }
        }
    }
}
