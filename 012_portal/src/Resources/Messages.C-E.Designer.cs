namespace Resources {
    internal partial class Messages {
        
        /// <summary>
        ///   Looks up a localized string similar to Cancelar as alterações e fechar a janela..
        /// </summary>
        internal static string Cancelar_as_alterações_e_fechar_a_janela_ {
            get {
                return ResourceManager.GetString("Cancelar as alterações e fechar a janela.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancelar a adição de novos terminais..
        /// </summary>
        internal static string Cancelar_a_adição_de_novos_terminais_ {
            get {
                return ResourceManager.GetString("Cancelar a adição de novos terminais.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancelar a alteração do plano de trabalho..
        /// </summary>
        internal static string Cancelar_a_alteração_do_plano_de_trabalho_ {
            get {
                return ResourceManager.GetString("Cancelar a alteração do plano de trabalho.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancelar A gestão dos Planos Sequenciais e fechar a janela..
        /// </summary>
        internal static string Cancelar_A_gestão_dos_Planos_Sequenciais_e_fechar_a_janela_ {
            get {
                return ResourceManager.GetString("Cancelar A gestão dos Planos Sequenciais e fechar a janela.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancelar a inserção do plano diário..
        /// </summary>
        internal static string Cancelar_a_inserção_do_plano_diário_ {
            get {
                return ResourceManager.GetString("Cancelar a inserção do plano diário.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancelar a operação em curso..
        /// </summary>
        internal static string Cancelar_a_operação_em_curso_ {
            get {
                return ResourceManager.GetString("Cancelar a operação em curso.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancela a aplicação da Sequência e fecha a janela..
        /// </summary>
        internal static string Cancela_a_aplicação_da_Sequência_e_fecha_a_janela_ {
            get {
                return ResourceManager.GetString("Cancela a aplicação da Sequência e fecha a janela.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Capacidade.
        /// </summary>
        internal static string Capacidade {
            get {
                return ResourceManager.GetString("Capacidade", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Capturar.
        /// </summary>
        internal static string Capturar {
            get {
                return ResourceManager.GetString("Capturar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Capturar Imagem da câmara..
        /// </summary>
        internal static string Capturar_Imagem_da_câmara_ {
            get {
                return ResourceManager.GetString("Capturar Imagem da câmara.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Carregar automaticamente impressões digitais para Leitor USB.
        /// </summary>
        internal static string Carregar_automaticamente_impressões_digitais_para_Leitor_USB {
            get {
                return ResourceManager.GetString("Carregar automaticamente impressões digitais para Leitor USB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Carregue nos botões abaixo para adicionar ausências ou férias!.
        /// </summary>
        internal static string Carregue_nos_botões_abaixo_para_adicionar_ausências_ou_férias_ {
            get {
                return ResourceManager.GetString("Carregue nos botões abaixo para adicionar ausências ou férias!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cartão.
        /// </summary>
        internal static string Cartão {
            get {
                return ResourceManager.GetString("Cartão", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cartão RFID.
        /// </summary>
        internal static string Cartão_RFID {
            get {
                return ResourceManager.GetString("Cartão RFID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cartão RFID:.
        /// </summary>
        internal static string Cartão_RFID_ {
            get {
                return ResourceManager.GetString("Cartão RFID:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chegaram Atrasados.
        /// </summary>
        internal static string Chegaram_Atrasados {
            get {
                return ResourceManager.GetString("Chegaram Atrasados", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cidade.
        /// </summary>
        internal static string Cidade {
            get {
                return ResourceManager.GetString("Cidade", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cidades.
        /// </summary>
        internal static string Cidades {
            get {
                return ResourceManager.GetString("Cidades", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cidade:.
        /// </summary>
        internal static string Cidade_ {
            get {
                return ResourceManager.GetString("Cidade:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cidade de criação do BI.
        /// </summary>
        internal static string Cidade_de_criação_do_BI {
            get {
                return ResourceManager.GetString("Cidade de criação do BI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clique com o botão direito no icon para mais informação..
        /// </summary>
        internal static string Clique_com_o_botão_direito_no_icon_para_mais_informação_ {
            get {
                return ResourceManager.GetString("Clique com o botão direito no icon para mais informação.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coloque apenas números no campo número!.
        /// </summary>
        internal static string Coloque_apenas_números_no_campo_número_ {
            get {
                return ResourceManager.GetString("Coloque apenas números no campo número!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coloque o dedo no aparelho! Faltam.
        /// </summary>
        internal static string Coloque_o_dedo_no_aparelho__Faltam {
            get {
                return ResourceManager.GetString("Coloque o dedo no aparelho! Faltam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comentários.
        /// </summary>
        internal static string Comentários {
            get {
                return ResourceManager.GetString("Comentários", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comunicar com GPRS.
        /// </summary>
        internal static string Comunicar_com_GPRS {
            get {
                return ResourceManager.GetString("Comunicar com GPRS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comunicar por GRPS.
        /// </summary>
        internal static string Comunicar_por_GRPS {
            get {
                return ResourceManager.GetString("Comunicar por GRPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comunicação.
        /// </summary>
        internal static string Comunicação {
            get {
                return ResourceManager.GetString("Comunicação", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to com o mesmo número, se continuar perderá os dados do terminal!.
        /// </summary>
        internal static string com_o_mesmo_número__se_continuar_perderá_os_dados_do_terminal_ {
            get {
                return ResourceManager.GetString("com o mesmo número, se continuar perderá os dados do terminal!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conectado..
        /// </summary>
        internal static string Conectado_ {
            get {
                return ResourceManager.GetString("Conectado.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conectado a.
        /// </summary>
        internal static string Conectado_a {
            get {
                return ResourceManager.GetString("Conectado a", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conectado à base de dados.
        /// </summary>
        internal static string Conectado_à_base_de_dados {
            get {
                return ResourceManager.GetString("Conectado à base de dados", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conectar.
        /// </summary>
        internal static string Conectar {
            get {
                return ResourceManager.GetString("Conectar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conexão com o terminal efectuada com sucesso!.
        /// </summary>
        internal static string Conexão_com_o_terminal_efectuada_com_sucesso_ {
            get {
                return ResourceManager.GetString("Conexão com o terminal efectuada com sucesso!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conexão à Base de Dados.
        /// </summary>
        internal static string Conexão_à_Base_de_Dados {
            get {
                return ResourceManager.GetString("Conexão à Base de Dados", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conexão à base de dados..
        /// </summary>
        internal static string Conexão_à_base_de_dados_ {
            get {
                return ResourceManager.GetString("Conexão à base de dados.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuração Servidor GPRS.
        /// </summary>
        internal static string Configuração_Servidor_GPRS {
            get {
                return ResourceManager.GetString("Configuração Servidor GPRS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configurações.
        /// </summary>
        internal static string Configurações {
            get {
                return ResourceManager.GetString("Configurações", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configurações Principais.
        /// </summary>
        internal static string Configurações_Principais {
            get {
                return ResourceManager.GetString("Configurações Principais", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirma restauro da Base de Dados! Os dados actuais existentes irão ser substituidos!!.
        /// </summary>
        internal static string Confirma_restauro_da_Base_de_Dados__Os_dados_actuais_existentes_irão_ser_substituidos__ {
            get {
                return ResourceManager.GetString("Confirma restauro da Base de Dados! Os dados actuais existentes irão ser substituidos!!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connectar.
        /// </summary>
        internal static string Connectar {
            get {
                return ResourceManager.GetString("Connectar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connectar à Base de Dados..
        /// </summary>
        internal static string Connectar_à_Base_de_Dados_ {
            get {
                return ResourceManager.GetString("Connectar à Base de Dados.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Construir Escala Mensal.
        /// </summary>
        internal static string Construir_Escala_Mensal {
            get {
                return ResourceManager.GetString("Construir Escala Mensal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Consultar.
        /// </summary>
        internal static string Consultar {
            get {
                return ResourceManager.GetString("Consultar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Consulta de Ausências.
        /// </summary>
        internal static string Consulta_de_Ausências {
            get {
                return ResourceManager.GetString("Consulta de Ausências", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Consulta de Férias.
        /// </summary>
        internal static string Consulta_de_Férias {
            get {
                return ResourceManager.GetString("Consulta de Férias", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contactos.
        /// </summary>
        internal static string Contactos {
            get {
                return ResourceManager.GetString("Contactos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contactos Pessoais.
        /// </summary>
        internal static string Contactos_Pessoais {
            get {
                return ResourceManager.GetString("Contactos Pessoais", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contacto 1:.
        /// </summary>
        internal static string Contacto_1_ {
            get {
                return ResourceManager.GetString("Contacto 1:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contacto 2:.
        /// </summary>
        internal static string Contacto_2_ {
            get {
                return ResourceManager.GetString("Contacto 2:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contacto Emergência1.
        /// </summary>
        internal static string Contacto_Emergência1 {
            get {
                return ResourceManager.GetString("Contacto Emergência1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contacto Emergência2.
        /// </summary>
        internal static string Contacto_Emergência2 {
            get {
                return ResourceManager.GetString("Contacto Emergência2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contem Excepções.
        /// </summary>
        internal static string Contem_Excepções {
            get {
                return ResourceManager.GetString("Contem Excepções", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controlo Total.
        /// </summary>
        internal static string Controlo_Total {
            get {
                return ResourceManager.GetString("Controlo Total", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to contém.
        /// </summary>
        internal static string contém {
            get {
                return ResourceManager.GetString("contém", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cor Fundo.
        /// </summary>
        internal static string Cor_Fundo {
            get {
                return ResourceManager.GetString("Cor Fundo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Criar Escala Mensal.
        /// </summary>
        internal static string Criar_Escala_Mensal {
            get {
                return ResourceManager.GetString("Criar Escala Mensal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Criar ficheiro.
        /// </summary>
        internal static string Criar_ficheiro {
            get {
                return ResourceManager.GetString("Criar ficheiro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Criar Plano Diário.
        /// </summary>
        internal static string Criar_Plano_Diário {
            get {
                return ResourceManager.GetString("Criar Plano Diário", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Câmara.
        /// </summary>
        internal static string Câmara {
            get {
                return ResourceManager.GetString("Câmara", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Código.
        /// </summary>
        internal static string Código {
            get {
                return ResourceManager.GetString("Código", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Código:.
        /// </summary>
        internal static string Código_ {
            get {
                return ResourceManager.GetString("Código:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Código ERP:.
        /// </summary>
        internal static string Código_ERP_ {
            get {
                return ResourceManager.GetString("Código ERP:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Código Postal.
        /// </summary>
        internal static string Código_Postal {
            get {
                return ResourceManager.GetString("Código Postal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dados actualizados com sucesso!.
        /// </summary>
        internal static string Dados_actualizados_com_sucesso_ {
            get {
                return ResourceManager.GetString("Dados actualizados com sucesso!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dados adicionados.
        /// </summary>
        internal static string Dados_adicionados {
            get {
                return ResourceManager.GetString("Dados adicionados", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dados adicionados com sucesso!.
        /// </summary>
        internal static string Dados_adicionados_com_sucesso_ {
            get {
                return ResourceManager.GetString("Dados adicionados com sucesso!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dados Alterados com sucesso!.
        /// </summary>
        internal static string Dados_Alterados_com_sucesso_ {
            get {
                return ResourceManager.GetString("Dados Alterados com sucesso!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dados alterados com sucesso!1.
        /// </summary>
        internal static string Dados_alterados_com_sucesso_1 {
            get {
                return ResourceManager.GetString("Dados alterados com sucesso!1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dados a consultar.
        /// </summary>
        internal static string Dados_a_consultar {
            get {
                return ResourceManager.GetString("Dados a consultar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dados da Empresa.
        /// </summary>
        internal static string Dados_da_Empresa {
            get {
                return ResourceManager.GetString("Dados da Empresa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dados de Acesso à Base de Dados NorreRel.
        /// </summary>
        internal static string Dados_de_Acesso_à_Base_de_Dados_NorreRel {
            get {
                return ResourceManager.GetString("Dados de Acesso à Base de Dados NorreRel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dados de utilizador inválidos, por favor adicione o funcionário a que pertence este utilizador!.
        /// </summary>
        internal static string Dados_de_utilizador_inválidos__por_favor_adicione_o_funcionário_a_que_pertence_este_utilizador_ {
            get {
                return ResourceManager.GetString("Dados de utilizador inválidos, por favor adicione o funcionário a que pertence este" +
                        " utilizador!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dados do ano corrente.
        /// </summary>
        internal static string Dados_do_ano_corrente {
            get {
                return ResourceManager.GetString("Dados do ano corrente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dados Empresa.
        /// </summary>
        internal static string Dados_Empresa {
            get {
                return ResourceManager.GetString("Dados Empresa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dados guardados com sucesso!.
        /// </summary>
        internal static string Dados_guardados_com_sucesso_ {
            get {
                return ResourceManager.GetString("Dados guardados com sucesso!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dados incoerentes. Contacte o administrador!.
        /// </summary>
        internal static string Dados_incoerentes__Contacte_o_administrador_ {
            get {
                return ResourceManager.GetString("Dados incoerentes. Contacte o administrador!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dados Pessoais.
        /// </summary>
        internal static string Dados_Pessoais {
            get {
                return ResourceManager.GetString("Dados Pessoais", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dados Utilizador.
        /// </summary>
        internal static string Dados_Utilizador {
            get {
                return ResourceManager.GetString("Dados Utilizador", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Das.
        /// </summary>
        internal static string Das {
            get {
                return ResourceManager.GetString("Das", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Das1.
        /// </summary>
        internal static string Das1 {
            get {
                return ResourceManager.GetString("Das1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data.
        /// </summary>
        internal static string Data {
            get {
                return ResourceManager.GetString("Data", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data:.
        /// </summary>
        internal static string Data_ {
            get {
                return ResourceManager.GetString("Data:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data de criação do BI.
        /// </summary>
        internal static string Data_de_criação_do_BI {
            get {
                return ResourceManager.GetString("Data de criação do BI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data de Emissão:.
        /// </summary>
        internal static string Data_de_Emissão_ {
            get {
                return ResourceManager.GetString("Data de Emissão:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data de entrada.
        /// </summary>
        internal static string Data_de_entrada {
            get {
                return ResourceManager.GetString("Data de entrada", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data de entrada:.
        /// </summary>
        internal static string Data_de_entrada_ {
            get {
                return ResourceManager.GetString("Data de entrada:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data de Fim.
        /// </summary>
        internal static string Data_de_Fim {
            get {
                return ResourceManager.GetString("Data de Fim", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data de Fim:.
        /// </summary>
        internal static string Data_de_Fim_ {
            get {
                return ResourceManager.GetString("Data de Fim:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data de fim:1.
        /// </summary>
        internal static string Data_de_fim_1 {
            get {
                return ResourceManager.GetString("Data de fim:1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data de Inicio.
        /// </summary>
        internal static string Data_de_Inicio {
            get {
                return ResourceManager.GetString("Data de Inicio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data de Início:.
        /// </summary>
        internal static string Data_de_Início_ {
            get {
                return ResourceManager.GetString("Data de Início:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data de início:1.
        /// </summary>
        internal static string Data_de_início_1 {
            get {
                return ResourceManager.GetString("Data de início:1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data de Nascimento.
        /// </summary>
        internal static string Data_de_Nascimento {
            get {
                return ResourceManager.GetString("Data de Nascimento", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data de Nascimento:.
        /// </summary>
        internal static string Data_de_Nascimento_ {
            get {
                return ResourceManager.GetString("Data de Nascimento:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Fim.
        /// </summary>
        internal static string Data_Fim {
            get {
                return ResourceManager.GetString("Data Fim", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Fim:.
        /// </summary>
        internal static string Data_Fim_ {
            get {
                return ResourceManager.GetString("Data Fim:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Inicio.
        /// </summary>
        internal static string Data_Inicio {
            get {
                return ResourceManager.GetString("Data Inicio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Início:.
        /// </summary>
        internal static string Data_Início_ {
            get {
                return ResourceManager.GetString("Data Início:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to de.
        /// </summary>
        internal static string de {
            get {
                return ResourceManager.GetString("de", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Definir Horários.
        /// </summary>
        internal static string Definir_Horários {
            get {
                return ResourceManager.GetString("Definir Horários", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Definir mês exportação ausências.
        /// </summary>
        internal static string Definir_mês_exportação_ausências {
            get {
                return ResourceManager.GetString("Definir mês exportação ausências", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Definir mês para exportação.
        /// </summary>
        internal static string Definir_mês_para_exportação {
            get {
                return ResourceManager.GetString("Definir mês para exportação", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Departamento.
        /// </summary>
        internal static string Departamento {
            get {
                return ResourceManager.GetString("Departamento", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Departamentos.
        /// </summary>
        internal static string Departamentos {
            get {
                return ResourceManager.GetString("Departamentos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Departamentos alterados com sucesso!.
        /// </summary>
        internal static string Departamentos_alterados_com_sucesso_ {
            get {
                return ResourceManager.GetString("Departamentos alterados com sucesso!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Departamento:.
        /// </summary>
        internal static string Departamento_ {
            get {
                return ResourceManager.GetString("Departamento:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Desconectar.
        /// </summary>
        internal static string Desconectar {
            get {
                return ResourceManager.GetString("Desconectar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Desconta do Subsidio de Refeição.
        /// </summary>
        internal static string Desconta_do_Subsidio_de_Refeição {
            get {
                return ResourceManager.GetString("Desconta do Subsidio de Refeição", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Desconta no Ordenado.
        /// </summary>
        internal static string Desconta_no_Ordenado {
            get {
                return ResourceManager.GetString("Desconta no Ordenado", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Desconta Ordenado.
        /// </summary>
        internal static string Desconta_Ordenado {
            get {
                return ResourceManager.GetString("Desconta Ordenado", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Desconta Subsidio Refeição.
        /// </summary>
        internal static string Desconta_Subsidio_Refeição {
            get {
                return ResourceManager.GetString("Desconta Subsidio Refeição", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Descrição.
        /// </summary>
        internal static string Descrição {
            get {
                return ResourceManager.GetString("Descrição", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Descrição:.
        /// </summary>
        internal static string Descrição_ {
            get {
                return ResourceManager.GetString("Descrição:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Desligar.
        /// </summary>
        internal static string Desligar {
            get {
                return ResourceManager.GetString("Desligar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Destino.
        /// </summary>
        internal static string Destino {
            get {
                return ResourceManager.GetString("Destino", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Destino:.
        /// </summary>
        internal static string Destino_ {
            get {
                return ResourceManager.GetString("Destino:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Detalhes.
        /// </summary>
        internal static string Detalhes {
            get {
                return ResourceManager.GetString("Detalhes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Detalhes a mostrar.
        /// </summary>
        internal static string Detalhes_a_mostrar {
            get {
                return ResourceManager.GetString("Detalhes a mostrar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Detalhes da Sequência.
        /// </summary>
        internal static string Detalhes_da_Sequência {
            get {
                return ResourceManager.GetString("Detalhes da Sequência", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Detalhes de Funcionários.
        /// </summary>
        internal static string Detalhes_de_Funcionários {
            get {
                return ResourceManager.GetString("Detalhes de Funcionários", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Detalhes Individual.
        /// </summary>
        internal static string Detalhes_Individual {
            get {
                return ResourceManager.GetString("Detalhes Individual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dezembro.
        /// </summary>
        internal static string Dezembro {
            get {
                return ResourceManager.GetString("Dezembro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to De:1.
        /// </summary>
        internal static string De_1 {
            get {
                return ResourceManager.GetString("De:1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dia.
        /// </summary>
        internal static string Dia {
            get {
                return ResourceManager.GetString("Dia", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to dia1.
        /// </summary>
        internal static string dia1 {
            get {
                return ResourceManager.GetString("dia1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to dias.
        /// </summary>
        internal static string dias {
            get {
                return ResourceManager.GetString("dias", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dias Completos.
        /// </summary>
        internal static string Dias_Completos {
            get {
                return ResourceManager.GetString("Dias Completos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dias da Semana onde o Plano será Aplicado.
        /// </summary>
        internal static string Dias_da_Semana_onde_o_Plano_será_Aplicado {
            get {
                return ResourceManager.GetString("Dias da Semana onde o Plano será Aplicado", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dias de Férias.
        /// </summary>
        internal static string Dias_de_Férias {
            get {
                return ResourceManager.GetString("Dias de Férias", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dias de Férias:.
        /// </summary>
        internal static string Dias_de_Férias_ {
            get {
                return ResourceManager.GetString("Dias de Férias:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dias de trabalho.
        /// </summary>
        internal static string Dias_de_trabalho {
            get {
                return ResourceManager.GetString("Dias de trabalho", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dias de Trabalho1.
        /// </summary>
        internal static string Dias_de_Trabalho1 {
            get {
                return ResourceManager.GetString("Dias de Trabalho1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dias do Mês.
        /// </summary>
        internal static string Dias_do_Mês {
            get {
                return ResourceManager.GetString("Dias do Mês", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dias Efectivos.
        /// </summary>
        internal static string Dias_Efectivos {
            get {
                return ResourceManager.GetString("Dias Efectivos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dias em Falta:.
        /// </summary>
        internal static string Dias_em_Falta_ {
            get {
                return ResourceManager.GetString("Dias em Falta:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dias Extra.
        /// </summary>
        internal static string Dias_Extra {
            get {
                return ResourceManager.GetString("Dias Extra", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dias/Horas.
        /// </summary>
        internal static string Dias_Horas {
            get {
                return ResourceManager.GetString("Dias/Horas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to dias na Escala Mensal Definida!.
        /// </summary>
        internal static string dias_na_Escala_Mensal_Definida_ {
            get {
                return ResourceManager.GetString("dias na Escala Mensal Definida!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dias Previstos.
        /// </summary>
        internal static string Dias_Previstos {
            get {
                return ResourceManager.GetString("Dias Previstos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dias Usados:.
        /// </summary>
        internal static string Dias_Usados_ {
            get {
                return ResourceManager.GetString("Dias Usados:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dia:.
        /// </summary>
        internal static string Dia_ {
            get {
                return ResourceManager.GetString("Dia:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dia da Semana.
        /// </summary>
        internal static string Dia_da_Semana {
            get {
                return ResourceManager.GetString("Dia da Semana", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dia(s).
        /// </summary>
        internal static string Dia_s_ {
            get {
                return ResourceManager.GetString("Dia(s)", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diminuir.
        /// </summary>
        internal static string Diminuir {
            get {
                return ResourceManager.GetString("Diminuir", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disconectado..
        /// </summary>
        internal static string Disconectado_ {
            get {
                return ResourceManager.GetString("Disconectado.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to disponível.
        /// </summary>
        internal static string disponível {
            get {
                return ResourceManager.GetString("disponível", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dispositivo.
        /// </summary>
        internal static string Dispositivo {
            get {
                return ResourceManager.GetString("Dispositivo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dispositivo eliminado com sucesso!.
        /// </summary>
        internal static string Dispositivo_eliminado_com_sucesso_ {
            get {
                return ResourceManager.GetString("Dispositivo eliminado com sucesso!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dom.
        /// </summary>
        internal static string Dom {
            get {
                return ResourceManager.GetString("Dom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Domingo.
        /// </summary>
        internal static string Domingo {
            get {
                return ResourceManager.GetString("Domingo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Domingos.
        /// </summary>
        internal static string Domingos {
            get {
                return ResourceManager.GetString("Domingos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to do mês.
        /// </summary>
        internal static string do_mês {
            get {
                return ResourceManager.GetString("do mês", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duração.
        /// </summary>
        internal static string Duração {
            get {
                return ResourceManager.GetString("Duração", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duração:.
        /// </summary>
        internal static string Duração_ {
            get {
                return ResourceManager.GetString("Duração:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duração da pausa superior à duração máxima possível!.
        /// </summary>
        internal static string Duração_da_pausa_superior_à_duração_máxima_possível_ {
            get {
                return ResourceManager.GetString("Duração da pausa superior à duração máxima possível!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duração Normal.
        /// </summary>
        internal static string Duração_Normal {
            get {
                return ResourceManager.GetString("Duração Normal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Editar Ausências.
        /// </summary>
        internal static string Editar_Ausências {
            get {
                return ResourceManager.GetString("Editar Ausências", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Editar Funcionário.
        /// </summary>
        internal static string Editar_Funcionário {
            get {
                return ResourceManager.GetString("Editar Funcionário", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Editar Férias.
        /// </summary>
        internal static string Editar_Férias {
            get {
                return ResourceManager.GetString("Editar Férias", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Editar o cabeçalho e o rodapé do documento..
        /// </summary>
        internal static string Editar_o_cabeçalho_e_o_rodapé_do_documento_ {
            get {
                return ResourceManager.GetString("Editar o cabeçalho e o rodapé do documento.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Efectivas.
        /// </summary>
        internal static string Efectivas {
            get {
                return ResourceManager.GetString("Efectivas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Efectuar Backup.
        /// </summary>
        internal static string Efectuar_Backup {
            get {
                return ResourceManager.GetString("Efectuar Backup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eliminar.
        /// </summary>
        internal static string Eliminar {
            get {
                return ResourceManager.GetString("Eliminar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eliminar Administradores.
        /// </summary>
        internal static string Eliminar_Administradores {
            get {
                return ResourceManager.GetString("Eliminar Administradores", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eliminar ausência seleccionada na tabela..
        /// </summary>
        internal static string Eliminar_ausência_seleccionada_na_tabela_ {
            get {
                return ResourceManager.GetString("Eliminar ausência seleccionada na tabela.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eliminar a pausa seleccionada..
        /// </summary>
        internal static string Eliminar_a_pausa_seleccionada_ {
            get {
                return ResourceManager.GetString("Eliminar a pausa seleccionada.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eliminar dados seleccionados..
        /// </summary>
        internal static string Eliminar_dados_seleccionados_ {
            get {
                return ResourceManager.GetString("Eliminar dados seleccionados.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eliminar escala..
        /// </summary>
        internal static string Eliminar_escala_ {
            get {
                return ResourceManager.GetString("Eliminar escala.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eliminar Funcionário..
        /// </summary>
        internal static string Eliminar_Funcionário_ {
            get {
                return ResourceManager.GetString("Eliminar Funcionário.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eliminar Férias.
        /// </summary>
        internal static string Eliminar_Férias {
            get {
                return ResourceManager.GetString("Eliminar Férias", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eliminar Movimento.
        /// </summary>
        internal static string Eliminar_Movimento {
            get {
                return ResourceManager.GetString("Eliminar Movimento", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eliminar movimento seleccionado..
        /// </summary>
        internal static string Eliminar_movimento_seleccionado_ {
            get {
                return ResourceManager.GetString("Eliminar movimento seleccionado.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eliminar o utilizador seleccionado..
        /// </summary>
        internal static string Eliminar_o_utilizador_seleccionado_ {
            get {
                return ResourceManager.GetString("Eliminar o utilizador seleccionado.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eliminar Plano de Trabalho Sequencial Seleccionado na Tabela.
        /// </summary>
        internal static string Eliminar_Plano_de_Trabalho_Sequencial_Seleccionado_na_Tabela {
            get {
                return ResourceManager.GetString("Eliminar Plano de Trabalho Sequencial Seleccionado na Tabela", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eliminar Terminal seleccionado..
        /// </summary>
        internal static string Eliminar_Terminal_seleccionado_ {
            get {
                return ResourceManager.GetString("Eliminar Terminal seleccionado.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eliminar todos os administradores do terminal..
        /// </summary>
        internal static string Eliminar_todos_os_administradores_do_terminal_ {
            get {
                return ResourceManager.GetString("Eliminar todos os administradores do terminal.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Elimina os funcionários seleccionados na tabela origem!.
        /// </summary>
        internal static string Elimina_os_funcionários_seleccionados_na_tabela_origem_ {
            get {
                return ResourceManager.GetString("Elimina os funcionários seleccionados na tabela origem!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email:.
        /// </summary>
        internal static string Email_ {
            get {
                return ResourceManager.GetString("Email:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email Empresa.
        /// </summary>
        internal static string Email_Empresa {
            get {
                return ResourceManager.GetString("Email Empresa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email empresa:.
        /// </summary>
        internal static string Email_empresa_ {
            get {
                return ResourceManager.GetString("Email empresa:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email Pessoal.
        /// </summary>
        internal static string Email_Pessoal {
            get {
                return ResourceManager.GetString("Email Pessoal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email Pessoal:.
        /// </summary>
        internal static string Email_Pessoal_ {
            get {
                return ResourceManager.GetString("Email Pessoal:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Emergências.
        /// </summary>
        internal static string Emergências {
            get {
                return ResourceManager.GetString("Emergências", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Empregado.
        /// </summary>
        internal static string Empregado {
            get {
                return ResourceManager.GetString("Empregado", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Empregados:.
        /// </summary>
        internal static string Empregados_ {
            get {
                return ResourceManager.GetString("Empregados:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Empregado:.
        /// </summary>
        internal static string Empregado_ {
            get {
                return ResourceManager.GetString("Empregado:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Empresa.
        /// </summary>
        internal static string Empresa {
            get {
                return ResourceManager.GetString("Empresa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Em Ausência.
        /// </summary>
        internal static string Em_Ausência {
            get {
                return ResourceManager.GetString("Em Ausência", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Em Férias.
        /// </summary>
        internal static string Em_Férias {
            get {
                return ResourceManager.GetString("Em Férias", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Em pausa.
        /// </summary>
        internal static string Em_pausa {
            get {
                return ResourceManager.GetString("Em pausa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Em trabalho.
        /// </summary>
        internal static string Em_trabalho {
            get {
                return ResourceManager.GetString("Em trabalho", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Em Trabalho1.
        /// </summary>
        internal static string Em_Trabalho1 {
            get {
                return ResourceManager.GetString("Em Trabalho1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Endereço IP:.
        /// </summary>
        internal static string Endereço_IP_ {
            get {
                return ResourceManager.GetString("Endereço IP:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entrada.
        /// </summary>
        internal static string Entrada {
            get {
                return ResourceManager.GetString("Entrada", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entradas:.
        /// </summary>
        internal static string Entradas_ {
            get {
                return ResourceManager.GetString("Entradas:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entrada de pausa.
        /// </summary>
        internal static string Entrada_de_pausa {
            get {
                return ResourceManager.GetString("Entrada de pausa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entrada horas Extra.
        /// </summary>
        internal static string Entrada_horas_Extra {
            get {
                return ResourceManager.GetString("Entrada horas Extra", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entrada/Saida.
        /// </summary>
        internal static string Entrada_Saida {
            get {
                return ResourceManager.GetString("Entrada/Saida", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entrada trabalho.
        /// </summary>
        internal static string Entrada_trabalho {
            get {
                return ResourceManager.GetString("Entrada trabalho", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error ao efectuar o backup! Verifique o caminho do backup e o nome da base de dados!.
        /// </summary>
        internal static string Error_ao_efectuar_o_backup__Verifique_o_caminho_do_backup_e_o_nome_da_base_de_dados_ {
            get {
                return ResourceManager.GetString("Error ao efectuar o backup! Verifique o caminho do backup e o nome da base de dado" +
                        "s!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Erro ao actualizar ausencia!.
        /// </summary>
        internal static string Erro_ao_actualizar_ausencia_ {
            get {
                return ResourceManager.GetString("Erro ao actualizar ausencia!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Erro ao actualizar a password do utilizador!.
        /// </summary>
        internal static string Erro_ao_actualizar_a_password_do_utilizador_ {
            get {
                return ResourceManager.GetString("Erro ao actualizar a password do utilizador!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Erro ao actualizar Escala Mensal!.
        /// </summary>
        internal static string Erro_ao_actualizar_Escala_Mensal_ {
            get {
                return ResourceManager.GetString("Erro ao actualizar Escala Mensal!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Erro ao actualizar feriado!.
        /// </summary>
        internal static string Erro_ao_actualizar_feriado_ {
            get {
                return ResourceManager.GetString("Erro ao actualizar feriado!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Erro ao actualizar funções da permissão!.
        /// </summary>
        internal static string Erro_ao_actualizar_funções_da_permissão_ {
            get {
                return ResourceManager.GetString("Erro ao actualizar funções da permissão!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Erro ao actualizar férias!.
        /// </summary>
        internal static string Erro_ao_actualizar_férias_ {
            get {
                return ResourceManager.GetString("Erro ao actualizar férias!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Erro ao actualizar informação do cartão RFID!.
        /// </summary>
        internal static string Erro_ao_actualizar_informação_do_cartão_RFID_ {
            get {
                return ResourceManager.GetString("Erro ao actualizar informação do cartão RFID!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Erro ao actualizar permissões!.
        /// </summary>
        internal static string Erro_ao_actualizar_permissões_ {
            get {
                return ResourceManager.GetString("Erro ao actualizar permissões!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Erro ao actualizar utilizador!.
        /// </summary>
        internal static string Erro_ao_actualizar_utilizador_ {
            get {
                return ResourceManager.GetString("Erro ao actualizar utilizador!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Erro ao adicionar a sequencia! Contacte o Administrador!.
        /// </summary>
        internal static string Erro_ao_adicionar_a_sequencia__Contacte_o_Administrador_ {
            get {
                return ResourceManager.GetString("Erro ao adicionar a sequencia! Contacte o Administrador!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Erro ao adicionar dados!.
        /// </summary>
        internal static string Erro_ao_adicionar_dados_ {
            get {
                return ResourceManager.GetString("Erro ao adicionar dados!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Erro ao adicionar dados de autenticação!.
        /// </summary>
        internal static string Erro_ao_adicionar_dados_de_autenticação_ {
            get {
                return ResourceManager.GetString("Erro ao adicionar dados de autenticação!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Erro ao adicionar departamento!.
        /// </summary>
        internal static string Erro_ao_adicionar_departamento_ {
            get {
                return ResourceManager.GetString("Erro ao adicionar departamento!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Erro ao adicionar escala do Mês!.
        /// </summary>
        internal static string Erro_ao_adicionar_escala_do_Mês_ {
            get {
                return ResourceManager.GetString("Erro ao adicionar escala do Mês!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Erro ao adicionar Escala Mensal1!.
        /// </summary>
        internal static string Erro_ao_adicionar_Escala_Mensal1_ {
            get {
                return ResourceManager.GetString("Erro ao adicionar Escala Mensal1!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Erro ao adicionar feriado!.
        /// </summary>
        internal static string Erro_ao_adicionar_feriado_ {
            get {
                return ResourceManager.GetString("Erro ao adicionar feriado!", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Erro ao adicionar funções da permissão!.
        /// </summary>
        internal static string Erro_ao_adicionar_funções_da_permissão_ {
            get {
                return ResourceManager.GetString("Erro ao adicionar funções da permissão!", resourceCulture);
            }
        }
    }
}
