namespace Resources {
    using System;
    
    
    internal partial class Messages {
        internal static string Localizar {
            get {
                return ResourceManager.GetString("Localizar", resourceCulture);
            }
        }
        
        internal static string Localizar_foto_do_Funcionário_ {
            get {
                return ResourceManager.GetString("Localizar foto do Funcionário.", resourceCulture);
            }
        }
        
        internal static string Localizar_o_ficheiro_de_Logs_a_sincronizar_ {
            get {
                return ResourceManager.GetString("Localizar o ficheiro de Logs a sincronizar.", resourceCulture);
            }
        }
        
        internal static string Localizar___ {
            get {
                return ResourceManager.GetString("Localizar...", resourceCulture);
            }
        }
        
        internal static string Localização1 {
            get {
                return ResourceManager.GetString("Localização1", resourceCulture);
            }
        }
        
        internal static string Localização_ {
            get {
                return ResourceManager.GetString("Localização:", resourceCulture);
            }
        }
        
        internal static string Localizações {
            get {
                return ResourceManager.GetString("Localizações", resourceCulture);
            }
        }
        
        internal static string Local_de_Emissão_ {
            get {
                return ResourceManager.GetString("Local de Emissão:", resourceCulture);
            }
        }
        
        internal static string Login {
            get {
                return ResourceManager.GetString("Login", resourceCulture);
            }
        }
        
        internal static string Login_ {
            get {
                return ResourceManager.GetString("Login:", resourceCulture);
            }
        }
        
        internal static string Logs_ {
            get {
                return ResourceManager.GetString("Logs:", resourceCulture);
            }
        }
        
        internal static string Lupa {
            get {
                return ResourceManager.GetString("Lupa", resourceCulture);
            }
        }
        
        internal static string Maio {
            get {
                return ResourceManager.GetString("Maio", resourceCulture);
            }
        }
        
        internal static string Manual {
            get {
                return ResourceManager.GetString("Manual", resourceCulture);
            }
        }
        
        internal static string Manual_da_aplicação_ {
            get {
                return ResourceManager.GetString("Manual da aplicação.", resourceCulture);
            }
        }
        
        internal static string Marcar_hora_definida_dentro_da_tolerência {
            get {
                return ResourceManager.GetString("Marcar hora definida dentro da tolerência", resourceCulture);
            }
        }
        
        internal static string Marcar_Movimentos {
            get {
                return ResourceManager.GetString("Marcar Movimentos", resourceCulture);
            }
        }
        
        internal static string Marcar_movimentos_esquecidos_do_funcionário_ {
            get {
                return ResourceManager.GetString("Marcar movimentos esquecidos do funcionário.", resourceCulture);
            }
        }
        
        internal static string Marcar_saída_automaticamente {
            get {
                return ResourceManager.GetString("Marcar saída automaticamente", resourceCulture);
            }
        }
        
        internal static string Marca_Água {
            get {
                return ResourceManager.GetString("Marca Água", resourceCulture);
            }
        }
        
        internal static string Marcações_do_Funcionário {
            get {
                return ResourceManager.GetString("Marcações do Funcionário", resourceCulture);
            }
        }
        
        internal static string Marcações_Esquecidas {
            get {
                return ResourceManager.GetString("Marcações Esquecidas", resourceCulture);
            }
        }
        
        internal static string Margens {
            get {
                return ResourceManager.GetString("Margens", resourceCulture);
            }
        }
        
        internal static string Margens_da_Página {
            get {
                return ResourceManager.GetString("Margens da Página", resourceCulture);
            }
        }
        
        internal static string Março {
            get {
                return ResourceManager.GetString("Março", resourceCulture);
            }
        }
        
        internal static string Masculino {
            get {
                return ResourceManager.GetString("Masculino", resourceCulture);
            }
        }
        
        internal static string Minimal___Importar_Utilizadores {
            get {
                return ResourceManager.GetString("Minimal - Importar Utilizadores", resourceCulture);
            }
        }
        
        internal static string Minimizado {
            get {
                return ResourceManager.GetString("Minimizado", resourceCulture);
            }
        }
        
        internal static string minutos {
            get {
                return ResourceManager.GetString("minutos", resourceCulture);
            }
        }
        
        internal static string Minutos1 {
            get {
                return ResourceManager.GetString("Minutos1", resourceCulture);
            }
        }
        
        internal static string Modo_de_Arranque {
            get {
                return ResourceManager.GetString("Modo de Arranque", resourceCulture);
            }
        }
        
        internal static string MODO_de_ARRANQUE__ {
            get {
                return ResourceManager.GetString("MODO de ARRANQUE (", resourceCulture);
            }
        }
        
        internal static string Modo_Escondido_Permitido {
            get {
                return ResourceManager.GetString("Modo Escondido Permitido", resourceCulture);
            }
        }
        
        internal static string Modo_Minimizado_Permitido {
            get {
                return ResourceManager.GetString("Modo Minimizado Permitido", resourceCulture);
            }
        }
        
        internal static string Modo_Normal_Permitido {
            get {
                return ResourceManager.GetString("Modo Normal Permitido", resourceCulture);
            }
        }
        
        internal static string Monitor {
            get {
                return ResourceManager.GetString("Monitor", resourceCulture);
            }
        }
        
        internal static string Monitorização_em_Tempo_Real {
            get {
                return ResourceManager.GetString("Monitorização em Tempo Real", resourceCulture);
            }
        }
        
        internal static string Monitor_dos_movimentos_dos_funcionários_ {
            get {
                return ResourceManager.GetString("Monitor dos movimentos dos funcionários.", resourceCulture);
            }
        }
        
        internal static string Morada {
            get {
                return ResourceManager.GetString("Morada", resourceCulture);
            }
        }
        
        internal static string Morada_ {
            get {
                return ResourceManager.GetString("Morada:", resourceCulture);
            }
        }
        
        internal static string Mostar_dados_consoante_as_opções_seleccionadas_ {
            get {
                return ResourceManager.GetString("Mostar dados consoante as opções seleccionadas.", resourceCulture);
            }
        }
        
        internal static string Mostar_detalhes_gerais_do_funcionário_ {
            get {
                return ResourceManager.GetString("Mostar detalhes gerais do funcionário.", resourceCulture);
            }
        }
        
        internal static string Mostar_todos_os_detalhes_dos_funcionários_ {
            get {
                return ResourceManager.GetString("Mostar todos os detalhes dos funcionários.", resourceCulture);
            }
        }
        
        internal static string Mostrar_alertas {
            get {
                return ResourceManager.GetString("Mostrar alertas", resourceCulture);
            }
        }
        
        internal static string Mostrar_as_excepções_não_tratadas_ {
            get {
                return ResourceManager.GetString("Mostrar as excepções não tratadas.", resourceCulture);
            }
        }
        
        internal static string Mostrar_as_faltas_dos_funcionários_ {
            get {
                return ResourceManager.GetString("Mostrar as faltas dos funcionários.", resourceCulture);
            }
        }
        
        internal static string Mostrar_as_horas_de_trabalho_dos_funcionários_ {
            get {
                return ResourceManager.GetString("Mostrar as horas de trabalho dos funcionários.", resourceCulture);
            }
        }
        
        internal static string Mostrar_as_horas_de_trabalho_dos_funcionários_semanalmente_ {
            get {
                return ResourceManager.GetString("Mostrar as horas de trabalho dos funcionários semanalmente.", resourceCulture);
            }
        }
        
        internal static string Mostrar_dados_consoante_as_opções_seleccionadas_ {
            get {
                return ResourceManager.GetString("Mostrar dados consoante as opções seleccionadas.", resourceCulture);
            }
        }
        
        internal static string Mostrar_Detalhes {
            get {
                return ResourceManager.GetString("Mostrar Detalhes", resourceCulture);
            }
        }
        
        internal static string Mostrar_Detalhes_Ausência {
            get {
                return ResourceManager.GetString("Mostrar Detalhes Ausência", resourceCulture);
            }
        }
        
        internal static string Mostrar_ecrã_inicial_ {
            get {
                return ResourceManager.GetString("Mostrar ecrã inicial.", resourceCulture);
            }
        }
        
        internal static string Mostrar_escalas_por_funcionários_ {
            get {
                return ResourceManager.GetString("Mostrar escalas por funcionários.", resourceCulture);
            }
        }
        
        internal static string Mostrar_horas_a_contabilizar_ {
            get {
                return ResourceManager.GetString("Mostrar horas a contabilizar.", resourceCulture);
            }
        }
        
        internal static string Mostrar_movimentos_dos_funcionários_ {
            get {
                return ResourceManager.GetString("Mostrar movimentos dos funcionários.", resourceCulture);
            }
        }
        
        internal static string Mostrar_os_dados_consoante_as_opções_seleccionadas_ {
            get {
                return ResourceManager.GetString("Mostrar os dados consoante as opções seleccionadas.", resourceCulture);
            }
        }
        
        internal static string Mostrar_os_dias_de_trabalho_do_funcionário_ {
            get {
                return ResourceManager.GetString("Mostrar os dias de trabalho do funcionário.", resourceCulture);
            }
        }
        
        internal static string Mostrar_os_funcionários_associados_ao_plano_de_trabalho_ {
            get {
                return ResourceManager.GetString("Mostrar os funcionários associados ao plano de trabalho.", resourceCulture);
            }
        }
        
        internal static string Mostrar_os_Funcionários_existentes_na_aplicação_ {
            get {
                return ResourceManager.GetString("Mostrar os Funcionários existentes na aplicação.", resourceCulture);
            }
        }
        
        internal static string Mostrar_o_ecrã_de_localização_para_localizar_texto_no_documento_ {
            get {
                return ResourceManager.GetString("Mostrar o ecrã de localização para localizar texto no documento.", resourceCulture);
            }
        }
        
        internal static string Mostrar_o_ponteiro_do_rato_ {
            get {
                return ResourceManager.GetString("Mostrar o ponteiro do rato.", resourceCulture);
            }
        }
        
        internal static string Mostrar_o_resumo_de_trabalho_dos_funcionários_ {
            get {
                return ResourceManager.GetString("Mostrar o resumo de trabalho dos funcionários.", resourceCulture);
            }
        }
        
        internal static string Mostrar_todos_os_movimentos_registados_pela_aplicação_ {
            get {
                return ResourceManager.GetString("Mostrar todos os movimentos registados pela aplicação.", resourceCulture);
            }
        }
        
        internal static string Mostrar_todos_os_Planos_Diários_da_aplicação_ {
            get {
                return ResourceManager.GetString("Mostrar todos os Planos Diários da aplicação.", resourceCulture);
            }
        }
        
        internal static string Mostrar_um_resumo_geral_diário_dos_funcionários_ {
            get {
                return ResourceManager.GetString("Mostrar um resumo geral diário dos funcionários.", resourceCulture);
            }
        }
        
        internal static string Motivo {
            get {
                return ResourceManager.GetString("Motivo", resourceCulture);
            }
        }
        
        internal static string Motivo_Falta_ {
            get {
                return ResourceManager.GetString("Motivo Falta:", resourceCulture);
            }
        }
        
        internal static string Movimento {
            get {
                return ResourceManager.GetString("Movimento", resourceCulture);
            }
        }
        
        internal static string Movimentos {
            get {
                return ResourceManager.GetString("Movimentos", resourceCulture);
            }
        }
        
        internal static string movimentos_ {
            get {
                return ResourceManager.GetString("movimentos!", resourceCulture);
            }
        }
        
        internal static string Movimentos_a__Adicionar {
            get {
                return ResourceManager.GetString("Movimentos a  Adicionar", resourceCulture);
            }
        }
        
        internal static string Movimentos_de_Entrada_ {
            get {
                return ResourceManager.GetString("Movimentos de Entrada:", resourceCulture);
            }
        }
        
        internal static string Movimentos_de_Funcionários {
            get {
                return ResourceManager.GetString("Movimentos de Funcionários", resourceCulture);
            }
        }
        
        internal static string Movimentos_dos_Funcionários {
            get {
                return ResourceManager.GetString("Movimentos dos Funcionários", resourceCulture);
            }
        }
        
        internal static string Movimentos_do_dia {
            get {
                return ResourceManager.GetString("Movimentos do dia", resourceCulture);
            }
        }
        
        internal static string Movimentos_Registados {
            get {
                return ResourceManager.GetString("Movimentos Registados", resourceCulture);
            }
        }
        
        internal static string Movimentos_Sugeridos {
            get {
                return ResourceManager.GetString("Movimentos Sugeridos", resourceCulture);
            }
        }
        
        internal static string Movimento_adicionado_com_sucesso__Pretende_adicionar_mais_movimentos_ {
            get {
                return ResourceManager.GetString("Movimento adicionado com sucesso. Pretende adicionar mais movimentos?", resourceCulture);
            }
        }
        
        internal static string Movimento_Associado {
            get {
                return ResourceManager.GetString("Movimento Associado", resourceCulture);
            }
        }
        
        internal static string Movimento_em_Ausência {
            get {
                return ResourceManager.GetString("Movimento em Ausência", resourceCulture);
            }
        }
        
        internal static string Muda_a_pagina__modo_vertical_e_horizontal_ {
            get {
                return ResourceManager.GetString("Muda a pagina, modo vertical e horizontal.", resourceCulture);
            }
        }
        
        internal static string Multiplas_Páginas {
            get {
                return ResourceManager.GetString("Multiplas Páginas", resourceCulture);
            }
        }
        
        internal static string Máquina_ {
            get {
                return ResourceManager.GetString("Máquina:", resourceCulture);
            }
        }
        
        internal static string MÃO_DIREITA {
            get {
                return ResourceManager.GetString("MÃO DIREITA", resourceCulture);
            }
        }
        
        internal static string MÃO_ESQUERDA {
            get {
                return ResourceManager.GetString("MÃO ESQUERDA", resourceCulture);
            }
        }
        
        internal static string Método {
            get {
                return ResourceManager.GetString("Método", resourceCulture);
            }
        }
        
        internal static string Métodos_de_Acesso {
            get {
                return ResourceManager.GetString("Métodos de Acesso", resourceCulture);
            }
        }
        
        internal static string Mês {
            get {
                return ResourceManager.GetString("Mês", resourceCulture);
            }
        }
        
        internal static string Mês_ {
            get {
                return ResourceManager.GetString("Mês:", resourceCulture);
            }
        }
        
        internal static string Mês_do_Relatório {
            get {
                return ResourceManager.GetString("Mês do Relatório", resourceCulture);
            }
        }
        
        internal static string Módulo_GPRS {
            get {
                return ResourceManager.GetString("Módulo GPRS", resourceCulture);
            }
        }
        
        internal static string Módulo_Web {
            get {
                return ResourceManager.GetString("Módulo Web", resourceCulture);
            }
        }
        
        internal static string Nacionalidade {
            get {
                return ResourceManager.GetString("Nacionalidade", resourceCulture);
            }
        }
        
        internal static string Nacionalidades {
            get {
                return ResourceManager.GetString("Nacionalidades", resourceCulture);
            }
        }
        
        internal static string Nacionalidade_ {
            get {
                return ResourceManager.GetString("Nacionalidade:", resourceCulture);
            }
        }
        
        internal static string Navegar_até_à_última_página_do_documento_ {
            get {
                return ResourceManager.GetString("Navegar até à última página do documento.", resourceCulture);
            }
        }
        
        internal static string Navegação {
            get {
                return ResourceManager.GetString("Navegação", resourceCulture);
            }
        }
        
        internal static string Navegue_até_à_primeira_página_do_documento_ {
            get {
                return ResourceManager.GetString("Navegue até à primeira página do documento.", resourceCulture);
            }
        }
        
        internal static string Navegue_para_a_página_anterior_do_documento_ {
            get {
                return ResourceManager.GetString("Navegue para a página anterior do documento.", resourceCulture);
            }
        }
        
        internal static string Navegue_para_a_página_seguinte_do_documento_ {
            get {
                return ResourceManager.GetString("Navegue para a página seguinte do documento.", resourceCulture);
            }
        }
        
        internal static string Nome {
            get {
                return ResourceManager.GetString("Nome", resourceCulture);
            }
        }
        
        internal static string Nome_ {
            get {
                return ResourceManager.GetString("Nome:", resourceCulture);
            }
        }
        
        internal static string Nome_1_ {
            get {
                return ResourceManager.GetString("Nome 1:", resourceCulture);
            }
        }
        
        internal static string Nome_2_ {
            get {
                return ResourceManager.GetString("Nome 2:", resourceCulture);
            }
        }
        
        internal static string Nome_Base_de_Dados_ {
            get {
                return ResourceManager.GetString("Nome Base de Dados:", resourceCulture);
            }
        }
        
        internal static string Nome_Contacto_Emergência1 {
            get {
                return ResourceManager.GetString("Nome Contacto Emergência1", resourceCulture);
            }
        }
        
        internal static string Nome_Contacto_Emergência2 {
            get {
                return ResourceManager.GetString("Nome Contacto Emergência2", resourceCulture);
            }
        }
        
        internal static string Nome_da_Empresa_ {
            get {
                return ResourceManager.GetString("Nome da Empresa:", resourceCulture);
            }
        }
        
        internal static string Nome_do_Plano_Diário {
            get {
                return ResourceManager.GetString("Nome do Plano Diário", resourceCulture);
            }
        }
        
        internal static string Nome_Funcionário {
            get {
                return ResourceManager.GetString("Nome Funcionário", resourceCulture);
            }
        }
        
        internal static string Nome_Func_ {
            get {
                return ResourceManager.GetString("Nome Func.", resourceCulture);
            }
        }
        
        internal static string Nome_no_Terminal_ {
            get {
                return ResourceManager.GetString("Nome no Terminal:", resourceCulture);
            }
        }
        
        internal static string Nome_Utilizador_ {
            get {
                return ResourceManager.GetString("Nome Utilizador:", resourceCulture);
            }
        }
        
        internal static string Normal {
            get {
                return ResourceManager.GetString("Normal", resourceCulture);
            }
        }
        
        internal static string Notas {
            get {
                return ResourceManager.GetString("Notas", resourceCulture);
            }
        }
        
        internal static string Novembro {
            get {
                return ResourceManager.GetString("Novembro", resourceCulture);
            }
        }
        
        internal static string novos_movimentos__pretende_adicioná_los_ {
            get {
                return ResourceManager.GetString("novos movimentos, pretende adicioná-los?", resourceCulture);
            }
        }
        
        internal static string Novo_Funcionário {
            get {
                return ResourceManager.GetString("Novo Funcionário", resourceCulture);
            }
        }
        
        internal static string Novo_Plano_Diário {
            get {
                return ResourceManager.GetString("Novo Plano Diário", resourceCulture);
            }
        }
        
        internal static string Novo_Plano_Diário1 {
            get {
                return ResourceManager.GetString("Novo Plano Diário1", resourceCulture);
            }
        }
        
        internal static string Numero_ {
            get {
                return ResourceManager.GetString("Numero:", resourceCulture);
            }
        }
        
        internal static string N_º_Funcionário {
            get {
                return ResourceManager.GetString("N.º Funcionário", resourceCulture);
            }
        }
        
        internal static string N_º_Movimento {
            get {
                return ResourceManager.GetString("N.º Movimento", resourceCulture);
            }
        }
        
        internal static string N_º_Terminal {
            get {
                return ResourceManager.GetString("N.º Terminal", resourceCulture);
            }
        }
        
        internal static string Nº_de_Administradores_ {
            get {
                return ResourceManager.GetString("Nº de Administradores:", resourceCulture);
            }
        }
        
        internal static string Nº_de_dias_ {
            get {
                return ResourceManager.GetString("Nº de dias:", resourceCulture);
            }
        }
        
        internal static string Nº_de_dias_da_escala1 {
            get {
                return ResourceManager.GetString("Nº de dias da escala1", resourceCulture);
            }
        }
        
        internal static string Nº_de_dias_não_usados_no_ano_anterior_ {
            get {
                return ResourceManager.GetString("Nº de dias não usados no ano anterior:", resourceCulture);
            }
        }
        
        internal static string Nº_de_dias_por_usar_ {
            get {
                return ResourceManager.GetString("Nº de dias por usar:", resourceCulture);
            }
        }
        
        internal static string Nº_de_dias_usados_ {
            get {
                return ResourceManager.GetString("Nº de dias usados:", resourceCulture);
            }
        }
        
        internal static string Nº_de_Empregado_ {
            get {
                return ResourceManager.GetString("Nº de Empregado:", resourceCulture);
            }
        }
        
        internal static string Nº_de_Horas_de_Trabalho_ {
            get {
                return ResourceManager.GetString("Nº de Horas de Trabalho:", resourceCulture);
            }
        }
        
        internal static string Nº_de_Horas_Extra_ {
            get {
                return ResourceManager.GetString("Nº de Horas Extra:", resourceCulture);
            }
        }
        
        internal static string Nº_de_Horas_Semanais_ {
            get {
                return ResourceManager.GetString("Nº de Horas Semanais:", resourceCulture);
            }
        }
        
        internal static string Nº_de_Impressões_Dig__ {
            get {
                return ResourceManager.GetString("Nº de Impressões Dig.:", resourceCulture);
            }
        }
        
        internal static string Nº_de_Logs_ {
            get {
                return ResourceManager.GetString("Nº de Logs:", resourceCulture);
            }
        }
        
        internal static string Nº_de_Passwords_ {
            get {
                return ResourceManager.GetString("Nº de Passwords:", resourceCulture);
            }
        }
        
        internal static string Nº_de_Super_Logs_ {
            get {
                return ResourceManager.GetString("Nº de Super Logs:", resourceCulture);
            }
        }
        
        internal static string Nº_de_Série_ {
            get {
                return ResourceManager.GetString("Nº de Série:", resourceCulture);
            }
        }
        
        internal static string Nº_de_Utilizadores_ {
            get {
                return ResourceManager.GetString("Nº de Utilizadores:", resourceCulture);
            }
        }
        
        internal static string Nº_dias {
            get {
                return ResourceManager.GetString("Nº dias", resourceCulture);
            }
        }
        
        internal static string Nº_dias_a_usar_no_ano_corrente_ {
            get {
                return ResourceManager.GetString("Nº dias a usar no ano corrente:", resourceCulture);
            }
        }
        
        internal static string Nº_do_Cartão_ {
            get {
                return ResourceManager.GetString("Nº do Cartão:", resourceCulture);
            }
        }
        
        internal static string Nº_Empregado_ {
            get {
                return ResourceManager.GetString("Nº Empregado:", resourceCulture);
            }
        }
        
        internal static string Nº_empregado_1 {
            get {
                return ResourceManager.GetString("Nº empregado:1", resourceCulture);
            }
        }
        
        internal static string Nº_Funcionário {
            get {
                return ResourceManager.GetString("Nº Funcionário", resourceCulture);
            }
        }
        
        internal static string Nº_Funcionário_ {
            get {
                return ResourceManager.GetString("Nº Funcionário:", resourceCulture);
            }
        }
        
        internal static string Nº_Início_da_Sequencia_ {
            get {
                return ResourceManager.GetString("Nº Início da Sequencia:", resourceCulture);
            }
        }
        
        internal static string Nº_Máquina_ {
            get {
                return ResourceManager.GetString("Nº Máquina:", resourceCulture);
            }
        }
        
        internal static string Nº_Segurança_Social_ {
            get {
                return ResourceManager.GetString("Nº Segurança Social:", resourceCulture);
            }
        }
        
        internal static string Nº_Tentativas_de_login_ {
            get {
                return ResourceManager.GetString("Nº Tentativas de login:", resourceCulture);
            }
        }
        
        internal static string Não {
            get {
                return ResourceManager.GetString("Não", resourceCulture);
            }
        }
        
        internal static string Não_definido {
            get {
                return ResourceManager.GetString("Não definido", resourceCulture);
            }
        }
        
        internal static string Não_existem_dados_para_gerar_o_relatório_ {
            get {
                return ResourceManager.GetString("Não existem dados para gerar o relatório!", resourceCulture);
            }
        }
        
        internal static string Não_existem_departamentos_para_sincronizar__nutilize_o_botão_actualizar_ {
            get {
                return ResourceManager.GetString("Não existem departamentos para sincronizar,\\nutilize o botão actualizar!", resourceCulture);
            }
        }
        
        internal static string Não_existem_funcionários_ {
            get {
                return ResourceManager.GetString("Não existem funcionários!", resourceCulture);
            }
        }
        
        internal static string Não_existem_funcionários_para_eliminar_ {
            get {
                return ResourceManager.GetString("Não existem funcionários para eliminar!", resourceCulture);
            }
        }
        
        internal static string Não_existem_Funcionários_para_importar__por_favor_faça_a_visualização_primeiro_ {
            get {
                return ResourceManager.GetString("Não existem Funcionários para importar, por favor faça a visualização primeiro!", resourceCulture);
            }
        }
        
        internal static string Não_existem_funcionários_para_sincronizar__utilize_o_botão_actualizar_ {
            get {
                return ResourceManager.GetString("Não existem funcionários para sincronizar, utilize o botão actualizar!", resourceCulture);
            }
        }
        
        internal static string não_existem_no_Phc__elimine_os_da_tabela_ou_adicione_os_ao_Phc_ {
            get {
                return ResourceManager.GetString("não existem no Phc, elimine-os da tabela ou adicione-os ao Phc!", resourceCulture);
            }
        }
        
        internal static string Não_existem_Planos_de_Trabalho_para_importar__por_favor_faça_a_visualização_primeiro_ {
            get {
                return ResourceManager.GetString("Não existem Planos de Trabalho para importar, por favor faça a visualização primeiro!", resourceCulture);
            }
        }
        
        internal static string Não_existem_Planos_Diários_para_importar__por_favor_faça_a_visualização_primeiro_ {
            get {
                return ResourceManager.GetString("Não existem Planos Diários para importar, por favor faça a visualização primeiro!", resourceCulture);
            }
        }
        
        internal static string Não_existem_utilizadores_no_terminal_seleccionado_ {
            get {
                return ResourceManager.GetString("Não existem utilizadores no terminal seleccionado!", resourceCulture);
            }
        }
        
        internal static string Não_existem_utilizadores_para_sincronizar__nutilize_o_botão_actualizar_ {
            get {
                return ResourceManager.GetString("Não existem utilizadores para sincronizar,\\nutilize o botão actualizar!", resourceCulture);
            }
        }
        
        internal static string não_existe_ {
            get {
                return ResourceManager.GetString("não existe!", resourceCulture);
            }
        }
        
        internal static string Não_existe_conexão_à_base_de_dados {
            get {
                return ResourceManager.GetString("Não existe conexão à base de dados", resourceCulture);
            }
        }
        
        internal static string Não_existe_conexão_à_base_de_dados_ {
            get {
                return ResourceManager.GetString("Não existe conexão à base de dados!", resourceCulture);
            }
        }
        
        internal static string Não_existe_empregado_seleccionado_ {
            get {
                return ResourceManager.GetString("Não existe empregado seleccionado!", resourceCulture);
            }
        }
        
        internal static string não_foi_eliminado_ {
            get {
                return ResourceManager.GetString("não foi eliminado!", resourceCulture);
            }
        }
        
        internal static string não_foi_eliminado_pois_o_departamento_tem_funcionários_associados__ {
            get {
                return ResourceManager.GetString("não foi eliminado pois o departamento tem funcionários associados!!", resourceCulture);
            }
        }
        
        internal static string não_foi_encontrado__por_favor_adicione_o_ {
            get {
                return ResourceManager.GetString("não foi encontrado, por favor adicione-o!", resourceCulture);
            }
        }
        
        internal static string Não_foi_possivel_retirar_os_funcionarios_do_departamento {
            get {
                return ResourceManager.GetString("Não foi possivel retirar os funcionarios do departamento", resourceCulture);
            }
        }
        
        internal static string Não_foi_possível_efectuar_o_backup__Tente_novamente_mais_tarde_ {
            get {
                return ResourceManager.GetString("Não foi possível efectuar o backup! Tente novamente mais tarde.", resourceCulture);
            }
        }
        
        internal static string Não_foi_possível_eliminar_o_item_pretendido_ {
            get {
                return ResourceManager.GetString("Não foi possível eliminar o item pretendido!", resourceCulture);
            }
        }
        
        internal static string Não_foi_possível_guardar_a_tabela_pretendida_ {
            get {
                return ResourceManager.GetString("Não foi possível guardar a tabela pretendida!", resourceCulture);
            }
        }
        
        internal static string Não_foi_possível_restaurar_a_base_de_dados__O_ficheiro_a_restaurar_poderá_estar_em_uso__nTente_novamente_ {
            get {
                return ResourceManager.GetString("Não foi possível restaurar a base de dados! O ficheiro a restaurar poderá estar em uso.\\n" +
                        "Tente novamente!", resourceCulture);
            }
        }
        
        internal static string Não_foram_adicionadas_Ausências_para_o_funcionário_número {
            get {
                return ResourceManager.GetString("Não foram adicionadas Ausências para o funcionário número", resourceCulture);
            }
        }
        
        internal static string Não_é_possivel_eliminar_um_dispositivo_caso_já_tenho_movimentos_associados__nRecomendamos_que_o_desactive_em_vez_de_eliminar_ {
            get {
                return ResourceManager.GetString("Não é possivel eliminar um dispositivo caso já tenho movimentos associados!\\nRecomendamos" +
                        " que o desactive em vez de eliminar.", resourceCulture);
            }
        }
        
        internal static string Não_é_possível_efectuar_alterações_no_dia_actual_ {
            get {
                return ResourceManager.GetString("Não é possível efectuar alterações no dia actual!", resourceCulture);
            }
        }
        
        internal static string Não_é_possível_imprimir_a_informação_contida_no_ecrã_ {
            get {
                return ResourceManager.GetString("Não é possível imprimir a informação contida no ecrã.", resourceCulture);
            }
        }
        
        internal static string Número {
            get {
                return ResourceManager.GetString("Número", resourceCulture);
            }
        }
        
        internal static string Número_ {
            get {
                return ResourceManager.GetString("Número:", resourceCulture);
            }
        }
        
        internal static string Número_de_Contribuinte {
            get {
                return ResourceManager.GetString("Número de Contribuinte", resourceCulture);
            }
        }
        
        internal static string Número_de_Dias {
            get {
                return ResourceManager.GetString("Número de Dias", resourceCulture);
            }
        }
        
        internal static string Número_de_dias_de_Férias_ {
            get {
                return ResourceManager.GetString("Número de dias de Férias:", resourceCulture);
            }
        }
        
        internal static string Número_Fiscal_ {
            get {
                return ResourceManager.GetString("Número Fiscal:", resourceCulture);
            }
        }
        
        internal static string Número_Func_ {
            get {
                return ResourceManager.GetString("Número Func.", resourceCulture);
            }
        }
        
        internal static string Observações {
            get {
                return ResourceManager.GetString("Observações", resourceCulture);
            }
        }
        
        internal static string Ocorreu_um_erro_na_comunicação_com_o_servidos_por_favor_verifique_a_sua_ligação_e_tente_novamente_ {
            get {
                return ResourceManager.GetString("Ocorreu um erro na comunicação com o servidos por favor verifique a sua ligação e tente n" +
                        "ovamente!", resourceCulture);
            }
        }
        
        internal static string Ocorreu_um_erro_na_conexão_com_o_terminal__por_favor_verifique_os_campos_ {
            get {
                return ResourceManager.GetString("Ocorreu um erro na conexão com o terminal, por favor verifique os campos!", resourceCulture);
            }
        }
        
        internal static string Ocorreu_um_problema_ao_ler_o_ficheiro_de_configuração_do_time_track__nPoderá_não_ter_permissões_de_acesso__nContacte_o_administrador_do_sistema_ {
            get {
                return ResourceManager.GetString("Ocorreu um problema ao ler o ficheiro de configuração do time.track!\\nPoderá não ter per" +
                        "missões de acesso!\\nContacte o administrador do sistema!", resourceCulture);
            }
        }
        
        internal static string Ocultar_horas_extra_em_dias_com_escala_definida {
            get {
                return ResourceManager.GetString("Ocultar horas extra em dias com escala definida", resourceCulture);
            }
        }
        
        internal static string online {
            get {
                return ResourceManager.GetString("online", resourceCulture);
            }
        }
        
        internal static string Opcções {
            get {
                return ResourceManager.GetString("Opcções", resourceCulture);
            }
        }
        
        internal static string Operação_Cancelada_ {
            get {
                return ResourceManager.GetString("Operação Cancelada!", resourceCulture);
            }
        }
        
        internal static string Operação_Concluída {
            get {
                return ResourceManager.GetString("Operação Concluída", resourceCulture);
            }
        }
        
        internal static string Operações_ {
            get {
                return ResourceManager.GetString("Operações:", resourceCulture);
            }
        }
        
        internal static string Opção_desconhecida__contacte_o_fornecedor_ {
            get {
                return ResourceManager.GetString("Opção desconhecida, contacte o fornecedor!", resourceCulture);
            }
        }
        
        internal static string Opções_da_impressão_ {
            get {
                return ResourceManager.GetString("Opções da impressão.", resourceCulture);
            }
        }
    }
}
