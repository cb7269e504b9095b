using log4net;
using Microsoft.ApplicationBlocks.Data;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using time.track.utils;

namespace DataLayer
{
    public partial class DataLayer
    {
        public DataTable GetEmployeeContracts(string idEmployee)
        {
            return dbEmployees.GetEmployeeContracts(idEmployee);
        }

        public int addEmployeeContracts(string idEmployee, string idContract, DateTime dateInit, DateTime dateEnd)
        {
            return dbEmployees.addEmployeeContracts(idEmployee, idContract,dateInit, dateEnd);
        }

        public int updateEmployeeContracts(string selectedIdEmpContra, string idEmployee, string idContr, DateTime dateTimeStart, DateTime dateTimeEnd)
        {
            return dbEmployees.updateEmployeeContracts(selectedIdEmpContra,idEmployee, idContr, dateTimeStart, dateTimeEnd);
        }

        public int DelEmployeeContracts(string selectedIdEmpContract)
        {
            return dbEmployees.DelEmployeeContracts(selectedIdEmpContract);
        }

        public DataTable getAllSkills()
        {
            return dbEmployees.getAllSkills();
        }

        public DataTable getSkillById(string idSkill)
        {
            return dbEmployees.getSkillById(idSkill);
        }

        public int addSkills(string name)
        {
            return dbAuxTables.addSkills(name);
        }

        public int changeSkills(string idSkills, string name)
        {
            return dbAuxTables.changeSkills(idSkills, name);
        }

        public int delSkills(string idSkills)
        {
            return dbAuxTables.delSkills(idSkills);
        }

        /// <summary>
        /// Obter as skills de um colaborador
        /// </summary>
        /// <param name="idEmployee">Id do colaborador</param>
        /// <returns>as skills</returns>
        public DataTable GetEmployeeSkills(string idEmployee)
        {
            return dbEmployees.GetEmployeeSkills(idEmployee);
        }

        public DataTable GetEmployeeOperationalSkills(string idEmployee)
        {
            return dbEmployees.GetEmployeeOperationalSkills(idEmployee);
        }

        /// <summary>
        /// Adiciona as skills de um colaborador
        /// </summary>
        /// <param name="idEmployee">Id do colaborador</param>
        /// <param name="idSkill">Id da competência a adicionar</param>
        /// <param name="dateTime">data da competência</param>
        /// <returns>o numero de linhas afetadas</returns>
        public int addEmployeeSkill(string idEmployee, string idSkill, DateTime dateTime)
        {
            return dbEmployees.addEmployeeSkill(idEmployee, idSkill, dateTime);
        }

        public int addEmployeeOperationalSkill(string idEmployee, string idSkill, DateTime dateTime)
        {
            return dbEmployees.addEmployeeOperationalSkill(idEmployee, idSkill, dateTime);
        }


        public int updateEmployeeSkills(string selectedIdEmpSkill, string idEmployee, string idSkill, DateTime dateTime)
        {
            return dbEmployees.updateEmployeeSkills(selectedIdEmpSkill,idEmployee, idSkill,dateTime);
        }

        public int updateEmployeeOperationalSkills(string selectedIdEmpSkill, string idEmployee, string idSkill, DateTime dateTime)
        {
            return dbEmployees.updateEmployeeOperationalSkills(selectedIdEmpSkill, idEmployee,idSkill, dateTime);
        }

        /// <summary>
        /// Remove as skill de um colaborador
        /// </summary>
        /// <param name="selectedIdEmpSkill">Id da competência do colaborador a remover</param>
        /// <returns>o numero de linhas afetadas</returns>
        public int DelEmployeeSkill(string selectedIdEmpSkill)
        {
            return dbEmployees.DelEmployeeSkill(selectedIdEmpSkill);
        }


        public int DelEmployeeOperationalSkill(string selectedIdEmpSkill)
        {
            return dbEmployees.DelEmployeeOperationalSkill(selectedIdEmpSkill);
        }

        public DataTable getAllCareerFunctions()
        {
            return dbEmployees.getAllCareerFunctions();
        }

        public DataTable getCareerFunctionsById(string idCareerFunction)
        {
            return dbEmployees.getCareerFunctionsById(idCareerFunction);
        }

        public DataTable getCareerFunctionsByName(string name)
        {
            return dbEmployees.getCareerFunctionsByName(name);
        }

        public string addCareerFunctions(string name)
        {
            return dbAuxTables.addCareerFunctions(name,"");
        }

        public int changeCareerFunctions(string idCareerFunctions, string name)
        {
            return dbAuxTables.changeCareerFunctions(idCareerFunctions, name);
        }

        public int delCareerFunctions(string idCareerFunctions)
        {
            return dbAuxTables.delCareerFunctions(idCareerFunctions);
        }
        
        public DataTable GetEmployeeCareerFunction(string idEmployee)
        {
            return dbEmployees.GetEmployeeCareerFunction(idEmployee);
        }
        
        public int DelEmployeeCareerFunction(string idEmployees)
        {
            return dbEmployees.DelEmployeeCareerFunction(idEmployees);
        }

        public int updateEmployeeCareerFunction(string selectedIdEmpFunc, string idEmployee, string idCarrF, DateTime dateTimeStart, DateTime dateTimeEnd)
        {
            return dbEmployees.updateEmployeeCareerFunction(selectedIdEmpFunc, idEmployee, idCarrF, dateTimeStart, dateTimeEnd);
        }

        public int addEmployeeCareerFunction(string idEmployee, string idCarrF, DateTime dateTimeStart, DateTime dateTimeEnd)
        {
            return dbEmployees.addEmployeeCareerFunction(idEmployee, idCarrF, dateTimeStart, dateTimeEnd);
        }

        public DataTable getAllAptitudeExams()
        {
            return dbEmployees.getAllAptitudeExams();
        }

        public DataTable getAptitudeExamsById(string idAptitudeExams)
        {
            return dbEmployees.getAptitudeExamsById(idAptitudeExams);
        }

        public int addAptitudeExams(string name)
        {
            return dbAuxTables.addAptitudeExams(name);
        }

        public int changeAptitudeExams(string idAptitudeExams, string name)
        {
            return dbAuxTables.changeAptitudeExams(idAptitudeExams, name);
        }

        public int delAptitudeExams(string idAptitudeExams)
        {
            return dbAuxTables.delAptitudeExams(idAptitudeExams);
        }

        /// <summary>
        /// Obter os examies de um colaborador
        /// </summary>
        /// <param name="idEmployee">Id do colaborador</param>
        /// <returns>os examies</returns>
        public DataTable getAllAptitudeExamsEmployee(string idEmployee)
        {
            return dbEmployees.getAllAptitudeExamsEmployee(idEmployee);
        }
        /// <summary>
        /// Remove um exame de um colaborador
        /// </summary>
        /// <param name="selectedIdAptitudeExamsEmployee">Id do exame do colaborador a remover</param>
        /// <returns>o numero de linhas afetadas</returns>
        public int DelEmployeeAptitudeExam(string selectedIdAptitudeExamsEmployee)
        {
            return dbEmployees.DelEmployeeAptitudeExam(selectedIdAptitudeExamsEmployee);
        }


        public int addEmployeeAptitudeExams(string idEmployee, string idExam, DateTime dateTime, DateTime exameDate, string description)
        {
            return dbEmployees.addEmployeeAptitudeExams(idEmployee,idExam,dateTime, exameDate, description);
        }

        public int updateEmployeeExams(string selectedIdEmpExam, string idEmployee, string idExams, DateTime dateTime, DateTime exameDate, string description)
        {
            return dbEmployees.updateEmployeeExams(selectedIdEmpExam,idEmployee,idExams, dateTime,exameDate,description);
        }
        
        public DataTable getAllActivationsEmploy(string idEmployee)
        {
            return dbEmployees.getAllActivationsEmploy(idEmployee);
        }

        /// <summary>
        /// Remove uma ativação de um colaborador
        /// </summary>
        /// <param name="selectedIdActiv">Id da ativação</param>
        /// <returns>o numero de linhas afetadas</returns>
        public int DelEmployeeActivation(string selectedIdActiv)
        {
            return dbEmployees.DelEmployeeActivation(selectedIdActiv);
        }

        public int addEmployeeActivation(string idEmployee, string activ, DateTime startDate)
        {
            return dbEmployees.addEmployeeActivation(idEmployee, activ, startDate);
        }
        
        public DataTable GetEmployeeDocuments(string idEmployee, string listIdDocumentsType = "")
        {
            return dbEmployees.GetEmployeeDocuments(idEmployee, listIdDocumentsType);
        }

        public DataTable GetEmployeeDocumentsById(string idDocuments)
        {
            return dbEmployees.GetEmployeeDocumentsById(idDocuments);
        }

        public int addDocuments(string idEmployee, string name, string path, byte[] documentBytes, DateTime expirationDate, string idDocumentsType)
        {
            return dbEmployees.addEmployeeDocuments(idEmployee, name, path, documentBytes, expirationDate, idDocumentsType);
        }

        public int changeDocuments(string idDocument, DateTime expirationDate, string idDocumentsType)
        {
            return dbEmployees.updateEmployeeDocuments(idDocument, expirationDate, idDocumentsType);
        }

        public int delDocuments(string idDocument)
        {
            return dbEmployees.DelEmployeeDocuments(idDocument);
        }


        public DataTable getAllTraining(string idEmployee)
        {
            return dbEmployees.GetAllTraining(idEmployee);
        }


        public int addTraining(string idEmployee, string trainingName, DateTime trainingDate, string trainingDescription, 
            int numberOfHours, bool presence, bool efficiency, string area, string initiative, string schedule,string entity,
            string certified, string theme, string entityName, string valueTraining )
        {
            return dbEmployees.addTraining(idEmployee, trainingName, trainingDate, trainingDescription,
                numberOfHours, presence, efficiency, area, initiative, schedule, entity, certified, theme, entityName, valueTraining );
        }

        public int updateTraining(string idTraining, string idEmployee, string trainingName, DateTime trainingDate, string trainingDescription,
            int numberOfHours, bool presence, bool efficiency, string area, string initiative, string schedule, string entity,
            string certified, string theme, string entityName, string valueTraining)
        {
            return dbEmployees.updateTraining(idTraining, idEmployee, trainingName, trainingDate, trainingDescription,
                numberOfHours, presence, efficiency, area, initiative, schedule, entity, certified, theme, entityName, valueTraining);
        }

        public int delTraining(string idTraining)
        {
            return dbEmployees.delTraining(idTraining);
        }

        /// <summary>
        /// Obter todas as Requisitos operacionais
        /// </summary>
        /// <returns>as Requisitos operacionais</returns>
        public DataTable getAllOperationalRequirements()
        {
            return dbAuxTables.GetAllOperationalRequirements();
        }
        /// <summary>
        /// Obter Requisitos operacionais pelo id
        /// </summary>
        /// <param name="idOperationalRequirements">o id da Requisitos operacionais</param>
        /// <returns>a Requisitos operacionais</returns>
        public DataTable getOperationalRequirementsById(string idOperationalRequirements)
        {
            return dbAuxTables.GetOperationalRequirementsById(idOperationalRequirements);
        }
        /// <summary>
        /// Adicionar Requisitos operacionais
        /// </summary>
        /// <param name="name">o nome da Requisitos operacionais</param>
        /// <returns>as linhas afetadas</returns>
        public int addOperationalRequirements(string name)
        {
            return dbAuxTables.addOperationalRequirements(name);
        }
        /// <summary>
        /// Mudar dados de uma de Requisitos operacionais
        /// </summary>
        /// <param name="idOperationalRequirements">o id da Requisitos operacionais</param>
        /// <param name="name">o nome da Requisitos operacionais</param>
        /// <returns>as linhas afetadas</returns>
        public int changeOperationalRequirements(string idOperationalRequirements, string name)
        {
            return dbAuxTables.changeOperationalRequirements(idOperationalRequirements,name);
        }
        /// <summary>
        /// Apagar dados de uma de Requisitos operacionais
        /// </summary>
        /// <param name="idOperationalRequirements">o id da Requisitos operacionais</param>
        /// <returns>as linhas afetadas</returns>
        public int delOperationalRequirements(string idOperationalRequirements)
        {
            return dbAuxTables.delOperationalRequirements(idOperationalRequirements);
        }

        /// <summary>
        /// Obter os  Requisitos operacionais de um servico
        /// </summary>
        /// <param name="idService">Id do serviço</param>
        /// <returns>as  Requisitos operacionais</returns>
        public DataTable getAllOperatRequirementsService(string idService)
        {
            return dbScalesServices.getAllOperatRequirementsService(idService);
        }

        ///<summary>
        /// Remove Requisitos operacionais de um serviço
        /// </summary>
        /// <param name="selectedIdService">Id da Requisitos operacionais a remover</param>
        /// <returns>o numero de linhas afetadas</returns>
        public int DelOperatRequirementsService(string selectedIdService)
        {
            return dbScalesServices.DelOperatRequirementsService(selectedIdService);
        }

        /// <summary>
        /// Adiciona Requisitos operacionais a um servico
        /// </summary>
        /// <param name="idOperationalRequirements">Id da Requisitos operacionais a adicionar</param>
        /// <param name="idService">Id do servico</param>
        /// <returns>o numero de linhas afetadas</returns>
        public int addOperatRequirementsService(string idOperationalRequirements, string idService)
        {
            return dbScalesServices.addOperatRequirementsService(idOperationalRequirements, idService);
        }
        /// <summary>
        /// Altera Requisitos operacionais de um servico
        /// </summary>
        /// <param name="selectIdOperatRequirementsService">Id da Requisitos operacionais a alterar</param>
        /// <param name="idOperationalRequirements">Id do Requisitos operacionais novo</param>
        /// <param name="idService">Id do servico</param>
        /// <returns>o numero de linhas afetadas</returns>
        public int updateOperatRequirementsService(string selectIdOperatRequirementsService, string idOperationalRequirements, string idService)
        {
            return dbScalesServices.updateOperatRequirementsService(selectIdOperatRequirementsService, idOperationalRequirements, idService);
        }

        /// <summary>
        /// adiciona um movimento sugerido
        /// </summary>
        /// <param name="date">Data do Movimento</param>
        /// <param name="idEmp">Id do colaborador</param>
        /// <param name="movimentType">tipo do movimento</param>
        /// <param name="idExc">Id da exeção </param>
        public string addMovimentSuggested(DateTime date, string idEmp, string movimentType, string idExc)
        {
            return dbMoviments.addMovimentSuggested(date, idEmp, movimentType, idExc);
        }

        /// <summary>
        /// Obter os movimentos sugeridos de uma exceção
        /// </summary>
        /// <param name="idExc">Id da exceção dos movimentos sugeridos</param>
        /// <returns>objeto DataTable com os movimentos sugeridos de uma exceção</returns>
        public DataTable GetExceptionSuggestedMovs(string idExc)
        {
            return dbMoviments.GetExceptionSuggestedMovs(idExc)?.Tables[0];
        }

        public DataTable GetGprsMovimentNotTrated()
        {
            return dbMoviments.GetGprsMovimentNotTrated()?.Tables[0];
        }

        public int setGPRSMovimentIgnored(string idGPRSMov)
        {
            return dbMoviments.setGPRSMovimentIgnored(idGPRSMov);
        }

        public int AddGprsMoviment(int userID, DateTime checktime, int checktype, int verifycode, string sensorID, string memoInfo, int workCode, int machine, bool trated)
        {
            return dbMoviments.AddGprsMoviment(userID, checktime, checktype, verifycode, sensorID, memoInfo, workCode, machine, trated);
        }

        public int AddGprsMovimentNew(string pin, string time, string status, string verify, string id)
        {
            return dbMoviments.AddGprsMovimentNew(pin, time, status, verify, id);
        }

        private Bitmap Bytes2Bitmap(byte[] bytes)
        {
            MemoryStream ms = new MemoryStream(bytes);
            return new Bitmap(ms);
        }
        
        private byte[] Bitmap2Bytes(Bitmap bmp)
        {
            System.IO.MemoryStream ms = new MemoryStream();
            bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
            return ms.ToArray();
        }

        //=================================COST CENTRES==========================

        /// <summary>
        /// obter se um centro de custo tem uma obra associada
        /// </summary>
        /// <param name="idCostCenter">id do centro de custo</param>
        /// <returns>nome da  obra associada</returns>
        public string HasConstruction(string idCostCenter)
        {
            return dbCostCenter.HasConstruction(idCostCenter);
        }

        /// <summary>
        /// Obter nome do Centro de Custo
        /// </summary>
        /// <param name="idCostCenter">id do centro de custo</param>
        /// <returns>o nome do centro de custo</returns>
        public string GetCentroCustoName(string idCostCenter)
        {
            return dbCostCenter.GetCentroCustoName(idCostCenter);
        }

        /// <summary>
        /// Remove um Centro de Custo
        /// </summary>
        /// <param name="idCostCenter">id do centro de custo</param>
        /// <returns>as linhas afetadas</returns>
        public int DelCentrosCusto(string idCostCenter)
        {
            return dbCostCenter.DeleteCostCenter(idCostCenter);
        }

        /// <summary>
        /// Altera Centro de Custo
        /// </summary>
        /// <param name="idCostCenter">Id do Centro de Custo</param>
        /// <param name="idFather">Id do Centro de Custo Pai</param>
        /// <param name="name">Nome do Centro de Custo</param>
        /// <param name="description">Descrição do Centro de Custo</param>
        /// <param name="code">Código do Centro de Custo</param>
        /// <returns>as linhas afetadas</returns>
        public int ChangeCentrosCusto(string idCostCenter, string idFather, string name, string description, string code)
        {
            return dbCostCenter.ChangeCostCenter(idCostCenter,idFather,name,description, code);
        }

        /// <summary>
        /// Adiciona Centro de Custo
        /// </summary>
        /// <param name="idFather">Id do Centro de Custo Pai</param>
        /// <param name="name">Nome do Centro de Custo</param>
        /// <param name="description">Descrição do Centro de Custo</param>
        /// <param name="code">Código do Centro de Custo</param>
        /// <returns>o id do Centro de Custo</returns>
        public string AddCentrosCusto(string idFather, string name, string description, string code)
        {
            return dbCostCenter.AddCostCenter(idFather, name, description, code);
        }


        /// <summary>
        /// obter os dados dos Centro de Custo
        /// </summary> 
        /// <param name="idUser">id do utilizador</param>
        /// <returns>os dados dos Centro de Custo</returns>
        public DataTable GetAllCentrosCusto(string idUser)
        {
            return dbCostCenter.GetAllCostCenter(idUser);
        }

        /// <summary>
        /// obter os dados do Centro de Custo todos
        /// </summary>
        /// <param name="name">Nome do CentoCusto</param>
        /// <returns>os dados do Centro de Custo</returns>
        public DataTable GetAllCostCenterByID(string name)
        {
            return dbCostCenter.GetAllCostCenterByID(name);
        }

        /// <summary>
        /// Adiciona um colaborador a uma obra
        /// </summary>
        /// <param name="idConstruction">id da obra</param>
        /// <param name="idEmployees">id do colaborador</param>
        /// <returns>as linhas afetadas</returns>
        public int AddConstructionsEmployees(string idConstruction, string idEmployees)
        {
            return dbConstructions.AddConstructionsEmployees(idConstruction, idEmployees);
        }

        /// <summary>
        /// Remove uma obra aos colaboradores
        /// </summary>
        /// <param name="idConstruction">id da obra</param>
        /// <returns>as linhas afetadas</returns>
        public int DelConstructionsEmployees(string idConstruction)
        {
            return dbConstructions.DelConstructionsEmployees(idConstruction);
        }

        public DataTable GetConstructionsEmployeesByIdConstructions(string idConstruction)
        {
            return dbConstructions.GetConstructionsEmployeesByIdConstructions(idConstruction)?.Tables[0];
        }


        /// <summary>
        /// obter o id de um dispositivo pelo seu nome
        /// </summary>
        /// <param name="name">nome do dispositivo</param>
        /// <returns>id do dispositivo</returns>
        public string getDevicesByName(string name)
        {
            return dbDevices.GetDeviceByName(name);
       
        }

        /// <summary>
        /// obter os dados de um dispositivo pelo seu id
        /// </summary>
        /// <param name="idDevices">id do dispositivo</param>
        /// <returns>dados do dispositivo</returns>
        public DataTable getDevicesById(string idDevices)
        {
            return dbDevices.GetDeviceById(idDevices);

        }


        #region Construction de colaboradores/Dispositivos como projeto único

        /// <summary>
        /// Remove uma construção aos dispositivos
        /// </summary>
        /// <param name="idConstruction">id da obra</param>
        /// <returns>as linhas afetadas</returns>
        public int DelConstructionsDevices(string idConstruction)
        {
            return dbConstructions.DelConstructionsDevices(idConstruction);
        }

        /// <summary>
        /// Adicionar uma construção aos dispositivos
        /// </summary>
        /// <param name="idConstruction">id da obra</param>
        /// <param name="idDevices">id do dispositivo</param>
        /// <param name="beginDate">data inicial</param>
        /// <param name="endDate">data final</param>
        /// <returns>as linhas afetadas</returns>
        public int AddConstructionsDevices(string idConstruction, string idDevices, DateTime beginDate, DateTime endDate)
        {
            return dbConstructions.AddConstructionsDevices(idConstruction, idDevices, beginDate, endDate);
           
        }
        /// <summary>
        /// Obter construção dos dispositivos pelo id da construction e do seu device
        /// </summary>
        /// <param name="idConstructions">id da obra</param>
        /// <param name="idDevices">id do dispositivo</param>
        /// <returns>a datatable </returns>
        public DataTable getConstructionDevicesByIdConstructionsAndIdDevices(string idConstructions, string idDevices)
        {
            return dbConstructions.GetConstructionsEmployeesByIdConstructions(idConstructions, idDevices)?.Tables[0];
        }

        public DataTable getConstructionDevicesByDate(DateTime bDate, DateTime eDate, DateTime beginDate, DateTime endDate, string idDevices)
        {
            return dbConstructions.GetConstructionsEmployeesByDate(bDate, eDate, beginDate, endDate, idDevices)?.Tables[0];
        }


        /// <summary>
        /// Obter construção dos dispositivos pelo id dos dispositivo 
        /// </summary>
        /// <param name="idDevices">id do dispositivo</param>
        /// <returns>a datatable </returns>
        public DataTable getConstructionDevicesByIdDevices(string idDevices)
        {
            return dbConstructions.getConstructionDevicesByIdDevices(idDevices)?.Tables[0];
        }


        /// <summary>
        /// Obter construção dos dispositivos pelo id da construção 
        /// </summary>
        /// <param name="idConstructions">id da obra</param>
        /// <returns>a datatable </returns>
        public DataTable getConstructionDevicesByIdConstruction (string idConstructions)
        {
            return dbConstructions.getConstructionDevicesByIdConstructions(idConstructions)?.Tables[0];
        }

        #endregion

        /// <summary>
        /// obter os colaboradores de um dispositivo mobile
        /// </summary>
        /// <param name="idDevices">id do dispositivo</param>
        /// <returns>datatable de colaborares</returns>
        public DataTable getEmployeesInMobileDevice(string idDevices)
        {
            return dbDevices.GetEmployeesInMobileDevice(idDevices);
        }

        /// <summary>
        /// obter os detalhes dos colaboradores para os smartphones
        /// </summary>
        /// <param name="idEmployees">datatable com os ids dos colaboradores</param>
        /// <returns>datatable com os detalhes dos colaboradores</returns>
        public DataTable getAllEmployeesDetailsToMobile(DataTable idEmployees)
        {
            return dbEmployees.getAllEmployeesDetailsToMobile(idEmployees)?.Tables[0];
        }

        /// <summary>
        /// Adiciona um colaborador a dispositivo mobile
        /// </summary>
        /// <param name="idDevices">id do dispositivo</param>
        /// <param name="idEmployees">id do colaborador</param>
        /// <returns>as linhas afetadas</returns>
        public int AddEmployeesInMobile(string idDevices, string idEmployees)
        {
            return dbDevices.AddEmployeesInMobile(idDevices, idEmployees);
        }

        /// <summary>
        /// Remove um colaborador do dispositivo mobile
        /// </summary>
        /// <param name="idEmployees">id do colaborador</param>
        /// <returns>as linhas afetadas</returns>
        public int DelEmployeesInMobile(string idEmployees)
        {
            return dbDevices.delEmployeesInMobile(idEmployees);
        }

        /// <summary>
        /// obter os movimentos feitos offline no dispositivo mobile
        /// </summary>
        /// <returns>datatable com os movimentos do dispositivo</returns>
        public DataTable GetMovimentsFromMobile()
        {
            return dbMoviments.GetMovimentsFromMobile();
        }

        ///<summary>
        /// obter o tipo de ausências
        /// </summary>
        /// <param name="idVacations">id da ausência</param>
        /// <returns>o tipo da ausência</returns>
        public DataTable GetVacationsType(string idVacations)
        {
            return dbEmployees.GetVacationsType(idVacations);
        }

        /// <summary>
        /// Adiciona um colaborador a dispositivo GPRS
        /// </summary>
        /// <param name="idEmployees">id do colaborador</param>
        /// <param name="idDevices">id do dispositivo</param>
        /// <returns>as linhas afetadas</returns>
        public int AddEmployeesInGPRS(string idEmployees, string idDevices)
        {
            return dbDevices.AddEmployeesInGPRS(idEmployees,idDevices);
        }

        /// <summary>
        /// Remove um colaborador do dispositivo GPRS
        /// </summary>
        /// <param name="idEmployees">id do colaborador</param>
        /// <param name="idDevices">id do dispositivo</param>
        /// <returns>as linhas afetadas</returns>
        public int DelEmployeesInGPRS(string idEmployees, string idDevices)
        {
            return dbDevices.DelEmployeesInGRPS(idEmployees, idDevices);
        }

        /// <summary>
        /// obter os detalhes dos colaboradores para os dispositivos GPRS
        /// </summary>
        /// <param name="idEmployees">datatable com os ids dos colaboradores</param>
        /// <returns>datatable com os detalhes dos colaboradores</returns>
        public DataTable getAllEmployeesDetailsToGPRS(DataTable idEmployees)
        {
            return dbEmployees.getAllEmployeesDetailsToMobile(idEmployees)?.Tables[0];
        }

        /// <summary>
        /// obter a versão do leitor de impressões digitais
        /// </summary>
        /// <param name="idDevices">id do leitor</param>
        /// <returns>a versão do leitor</returns>
        public int GetVersionFingerPrint(string idDevices)
        {
            return dbDevices.GetVersionFingerPrint(idDevices);
        }

        /// <summary>
        /// obter os colaboradores de um dispositivo GPRS
        /// </summary>
        /// <param name="idDevices">id do dispositivo</param>
        /// <returns>datatable de colaborares</returns>
        public DataTable GetEmployeesInGPRS(string idDevices)
        {
            return dbDevices.GetEmployeesInGPRS(idDevices);
        }

        #region Pacotes de Horas
        public string InsertHoursPackageResume(string idEmployee, int total, DateTime date, bool approved, string idTypeHourPackageReal, bool justificationByEmployee)
        {
            return dbHoursPackage.InsertHoursPackageResume(idEmployee, total, date, approved, idTypeHourPackageReal, justificationByEmployee);
        }

        public int DeleteHoursPackageResumeById(string idHoursPackageResume)
        {
            return dbHoursPackage.DeleteHoursPackageResumeById(idHoursPackageResume);
        }

        public int DeleteHoursPackageResume(string idEmployee, DateTime date)
        {
            return dbHoursPackage.DeleteHoursPackageResume(idEmployee, date);
        }

        public int UpdateHoursPackageResume(string idHoursPackageResume, int total)
        {
            return dbHoursPackage.UpdateHoursPackageResume(idHoursPackageResume, total);
        }

        public int UpdateHoursPackageResumeTypeAndLocked(string idHoursPackageResume, string idTypeHourPackageReal, bool locked)
        {
            return dbHoursPackage.UpdateHoursPackageResumeTypeAndLocked(idHoursPackageResume, idTypeHourPackageReal, locked);
        }
        public int UpdateHoursPackageResumeApproved(string idHoursPackageResume, string idEmployee, DateTime date, bool approved, string idTypeHourPackageReal)
        {
            return dbHoursPackage.UpdateHoursPackageResumeApproved(idHoursPackageResume, approved, idTypeHourPackageReal);
        }
        public int UpdateHoursPackageResumeJustificationAndNotesByEmployee(string idHoursPackageResume, bool justificationByEmployee, string notesByEmployee)
        {
            return dbHoursPackage.UpdateHoursPackageResumeJustificationAndNotesByEmployee(idHoursPackageResume, justificationByEmployee, notesByEmployee);
        }


        public int InsertHoursPackage(string idEmployee, DateTime date, int balance)
        {
            return dbHoursPackage.InsertHoursPackage(idEmployee, date, balance);
        }


        public int UpdateHoursPackage(string idEmployee, DateTime date, int balance)
        {
            return dbHoursPackage.UpdateHoursPackage(idEmployee, date, balance);
        }

        public int DeleteHoursPackage(string idEmployee, DateTime date)
        {
            return dbHoursPackage.DeleteHoursPackage(idEmployee, date);
        }

        public DataTable GetHoursPackageResume(string idEmployee, DateTime startDate, DateTime endDate, bool onlyPackageHours, bool all)
        {
            return dbHoursPackage.GetHoursPackageResume(idEmployee, startDate, endDate, onlyPackageHours, all);
        }

        public DataTable GetHoursPackageToApprove(string idEmployee, DateTime startDate, DateTime endDate)
        {
            return dbHoursPackage.GetHoursPackageToApprove(idEmployee, startDate, endDate);
        }

        public DataTable GetHoursPackageToJustificationByEmployee(string idEmployee, DateTime startDate, DateTime endDate)
        {
            return dbHoursPackage.GetHoursPackageToJustificationByEmployee(idEmployee, startDate, endDate);
        }

        public DataTable GetHoursPackageResumeDay(string idEmployee, DateTime date)
        {
            return dbHoursPackage.GetHoursPackageResumeDay(idEmployee, date);
        }

        public DataTable GetHoursPackageManualFromMonthOfEmployee(string idEmployee, int month, int year)
        {
            return dbHoursPackage.GetHoursPackageManualFromMonthOfEmployee(idEmployee, month, year);
        }

        public DataTable GetTotalHoursPackageFromMonthOfEmployee(string idEmployee, int month, int year, int day = -1)
        {
            return dbHoursPackage.GetTotalHoursPackageFromMonthOfEmployee(idEmployee, month, year, day);
        }

        public DataTable GetAllHoursPackageFiltrerByIdEmployeeAndDate(string idEmployee, int month, int year)
        {
            return dbHoursPackage.GetAllHoursPackageFiltrerByIdEmployeeAndDate(idEmployee, month, year);
        }
        public DataTable GetAllHoursPackageFiltrerByIdEmployee(string idEmployee)
        {
            return dbHoursPackage.GetAllHoursPackageFiltrerByIdEmployee(idEmployee);
        }

        public DataTable GetAllHoursPackageFiltrerByAllEmployeesMonth(string idEmployees, DateTime startDate, DateTime endDate)
        {
            return dbHoursPackage.GetAllHoursPackageFiltrerByAllEmployeesMonth(idEmployees, startDate, endDate);
        }

        public DataTable GetAllHoursPackageFiltrerByIdEmployeeAndBeforeDate(string idEmployee, DateTime date)
        {
            return dbHoursPackage.GetAllHoursPackageFiltrerByIdEmployeeAndBeforeDate(idEmployee, date);
        }

        public DataTable GetTotalHoursPackageFromEmployee(string idEmployee)
        {
            return dbHoursPackage.GetTotalHoursPackageFromEmployee(idEmployee);
        }
        #endregion

        /// <summary>
        /// Adicionar ou alterar um alarme
        /// </summary>
        /// <param name="oidAlarm">o id do alarme</param>
        /// <param name="name">o nome do alarme</param>
        /// <param name="time">a hora do alarme</param>
        /// <param name="date">a data do alarme</param>
        /// <param name="active">ativo ou não</param>
        /// <param name="repeat">repetir ou não</param>
        /// <param name="daysToRepeat">os dias a repetir</param>
        /// <param name="secondsToPlay">os segundos a tocar</param>
        /// <param name="allDevices">todos os dispositivos</param>
        /// <param name="devicesIds">os ids dos dispositivos</param>
        /// <param name="relay">o relé</param>
        /// <returns>o id do alarme</returns>
        public string AddOrUpdateAlarm(string oidAlarm, string name, string time, DateTime date, 
            int active, int repeat, string daysToRepeat, int secondsToPlay, bool allDevices, string devicesIds, int relay)
        {
            return dbAlarm.newOrUpdateAlarm(oidAlarm, name, time, date, active, repeat, daysToRepeat, secondsToPlay, allDevices, devicesIds, relay);
        }


        /// <summary>
        /// Devolve os dados dos alarmes definidos
        /// </summary>
        /// <param name="includeDisable">incluir os alarmes desativados</param>
        /// <returns>a datatable com os dados</returns>
        public DataTable getAllAlarms(bool includeDisable)
        {
            return dbAlarm.getAllAlarm(includeDisable);
        }

        /// <summary>
        /// Obter os dados de um Alarme
        /// </summary>
        /// <param name="oidAlarm">o id do Alarme</param>
        /// <returns>os dados do Alarme</returns>
        public DataTable getAlarmByID(string oidAlarm)
        {
            return dbAlarm.getAlarmById(oidAlarm);
        }

        /// <summary>
        /// Obter os dados de um Alarme pelo seu nome
        /// </summary>
        /// <param name="name">o nome do Alarme</param>
        /// <returns>os dados do Alarme</returns>
        public DataTable getAlarmByName(string name)
        {
            return dbAlarm.getAlarmByName(name);
        }
        /// <summary>
        /// Remove um Alarme
        /// </summary>
        /// <param name="oidAlarm">o id do Alarme</param>
        /// <returns>as linhas afetadas</returns>
        public int deleteAlarm(string oidAlarm)
        {
            return dbAlarm.deleteAlarm(oidAlarm);
        }


        public DataTable GetAllEmployeesAutomaticInsOuts()
        {
            return dbEmployees.GetAllEmployeesAutomaticInsOuts();            
        }

        public DataTable GetEmployeesAutomaticInsOutsGroup()
        {
            return dbEmployees.GetEmployeesAutomaticInsOutsGroup();
        }
        public DataTable GetEmployeesAutomaticInsOutsGroupWithDate()
        {
            return dbEmployees.GetEmployeesAutomaticInsOutsGroupWithDate();
        }

        public DataTable GetEmployeesAutomaticInsOuts(string idEmployee)
        {
            return dbEmployees.GetEmployeesAutomaticInsOuts(idEmployee);
        }

        public DataTable GetEmployeesAutomaticInsOutsToProcess(string idEmployee)
        {
            return dbEmployees.GetEmployeesAutomaticInsOutsToProcess(idEmployee);
        }

        public int InsertEmployeesAutomaticInsOuts(string idEmployee, int accordingToSchedule, string movimentType, string time, 
            DateTime beginDate, DateTime endDate, int active, int repeat, string daysToRepeat, DateTime lastRun, bool onlyAddIfHaveMovements, DateTime randomTime, bool addBreakMovements, bool addEntryExitMovements)
        {
            return dbEmployees.InsertEmployeesAutomaticInsOuts(idEmployee, accordingToSchedule, movimentType, time, beginDate, endDate, active, 
                repeat, daysToRepeat, lastRun, onlyAddIfHaveMovements, randomTime, addBreakMovements, addEntryExitMovements);
        }

        public int UpdateEmployeesAutomaticInsOuts(string idEmployeesAutomaticInsOuts, string idEmployee, int accordingToSchedule, string movimentType, string time, 
            DateTime beginDate, DateTime endDate, int active, int repeat, string daysToRepeat, bool onlyAddIfHaveMovements, DateTime randomTime, bool addBreakMovements, bool addEntryExitMovements)
        {
            return dbEmployees.UpdateEmployeesAutomaticInsOuts(idEmployeesAutomaticInsOuts, idEmployee, accordingToSchedule, movimentType, time, beginDate, endDate, active, 
                repeat, daysToRepeat, onlyAddIfHaveMovements, randomTime, addBreakMovements, addEntryExitMovements);
        }

        public int UpdateEmployeesAutomaticInsOutsLastRun(string idEmployeesAutomaticInsOuts, DateTime lastRun)
        {
            return dbEmployees.UpdateEmployeesAutomaticInsOutsLastRun(idEmployeesAutomaticInsOuts, lastRun);
        }

        public int DeleteEmployeesAutomaticInsOuts(string idEmployeesAutomaticInsOuts)
        {
            return dbEmployees.DeleteEmployeesAutomaticInsOuts(idEmployeesAutomaticInsOuts);
        }

        public DataTable SelectQuery(string cmdText)
        {
            return dbAuxTables.SelectQuery(cmdText);
        }

        public int InsertQuery(string cmdText)
        {
            return dbAuxTables.InsertQuery(cmdText);
        }

        public int UpateQuery(string cmdText)
        {
            return dbAuxTables.UpateQuery(cmdText);
        }

        public int DeleteQuery(string cmdText)
        {
            return dbAuxTables.DeleteQuery(cmdText);
        }

        /// <summary>
        /// Obter dicionário com as Competências associadas ao somente ao Serviço passado como parâmetro
        /// </summary>
        /// <param name="idService">  Id do Serviço</param>
        /// <returns>Dicionário com as Competências associadas ao serviço</returns>
        public Dictionary<string,string> GetSkillsDictByService(string idService)
        {
            return dbSkills.GetSkillsDictByService(idService);
        }


        public DataTable GetWorkFunctionsByIdEmployee(string idEmployee)
        {
            return dbWorkFunctions.GetWorkFunctionsByIdEmployee(idEmployee);
        }

        /// <summary>
        /// obter o Superior do colaborador
        /// </summary>
        /// <param name="idEmployee">id do colaborador</param>
        /// <returns>o superior</returns>
        public DataTable GetSupIdByEmp(string idEmployee)
        {
            return dbEmployees.GetSupIdByEmp(idEmployee);
        }


        /// <summary>
        /// obter os Serviços de um colaborador
        /// </summary>
        /// <param name="idEmployee">id do colaborador</param>
        /// <returns>os serviços de um colaborador</returns>
        public DataTable GetEmployeeScalesServicesByEmployee(string idEmployee)
        {
            return dbScalesServices.GetEmployeeScalesServicesByEmployee(idEmployee);
        }


        public DataTable GetSkillByEmployee(string idEmployee)
        {
            return dbSkills.GetSkillByEmployee(idEmployee);
        }

        /// <summary>
        /// Obter os dados de um utilizador
        /// </summary>
        /// <param name="idEmployee">id do colaborador</param>
        /// <returns>os dados do utilizador</returns>
        public DataTable GetUserDataByIdEmployee(string idEmployee)
        {
            return dbUsers.GetUserDataByIdEmployee(idEmployee);
        }

        /// <summary>
        /// Obter o Id de um utilizador
        /// </summary>
        /// <param name="username">o nome do utilizador</param>
        /// <returns>o Id do user</returns>
        public DataTable GetIdUser(string username)
        {
            return dbUsers.GetIdUser(username);
        }

        public DataTable GetAllWorkFunctions()
        {
            return dbWorkFunctions.GetAllWorkFunctions();
        }

        /// <summary>
        /// Altera dados de um Colaborador
        /// </summary>
        /// <param name="number">número mecanográfico</param>
        /// <param name="name">nome</param> 
        /// <param name="gender">género</param>
        /// <param name="dateBirth">data de nascimento</param>
        /// <param name="idDepartment">departamento</param>
        /// <param name="fiscalNumber">número de contribuinte</param>
        /// <param name="identityTicket">cartão de identidade</param>
        /// <param name="identityTicketDate">validade do cartão de identidade</param>
        /// <param name="identityTicketCity">localidade do cartão de identidade</param>
        /// <param name="passportNumber">número de passaporte</param>
        /// <param name="nationality">nacionalidade</param>
        /// <param name="address">morada</param>
        /// <param name="postalCode">código postal</param>
        /// <param name="city">cidade</param>
        /// <param name="personalHousePhone">Telefone de casa</param>
        /// <param name="personalMobilePhone">Telefone móvel</param>
        /// <param name="personalEmail">email</param>
        /// <param name="photo">foto</param>
        /// <param name="enable">ativo ou não</param>
        /// <param name="idEmployee">id do utilizador</param>
        /// <param name="idProfile">id do perfil</param>
        /// <param name="socialSecurity">número da segurança social</param>
        /// <param name="idAcademicDegree">grau académico</param>
        /// <param name="workType">tipo de trabalho</param>
        /// <param name="minWeekHours">número de horas semanais mínimas</param>
        /// <param name="codePrimavera">código primavera</param>
        /// <param name="initials">iniciais</param>
        /// <param name="idSup">Supervisor</param>
        /// <param name="workCity">cidade de trabalho</param>
        /// <param name="showdata">mostrar dados</param>
        /// <returns>as linhas afetadas</returns>
        public int UpdateEmployeeWeb(int number, string name, int gender, DateTime dateBirth, string idDepartment, string fiscalNumber, string identityTicket, System.DateTime identityTicketDate,string identityTicketCity, string passportNumber, string nationality, string address, string postalCode, string city, string personalHousePhone, string personalMobilePhone, string personalEmail, string photo, bool enable, string idEmployee, string idProfile, string socialSecurity, string idAcademicDegree, string workType, string minWeekHours, string codePrimavera, string initials, string idSup, string workCity, int showdata)
        {
            return dbEmployees.UpdateEmployeeWeb(number, name, gender, dateBirth, idDepartment, fiscalNumber, identityTicket, identityTicketDate, identityTicketCity, passportNumber, nationality, address, postalCode, city, personalHousePhone, personalMobilePhone, personalEmail, photo, enable, idEmployee, idProfile, socialSecurity, idAcademicDegree, workType, minWeekHours, codePrimavera, initials, idSup, workCity,showdata);
        }

        /// <summary>
        /// Altera o funcionário com os campos da página AddNewEmployee do portal
        /// </summary>
        /// <returns>as linhas afetadas</returns>
        public int ChangeEmployeeWeb(string idEmployee, int number, string name, string idDepartment, string idProfile, DateTime dateBirth, DateTime joinDate, DateTime exitDate, string address, string postalCode, string personalHousePhone, string personalMobilePhone, string personalEmail, string companyEmail)
        {
            return dbEmployees.ChangeEmployeeWeb(idEmployee, number, name, idDepartment, idProfile, dateBirth, joinDate, exitDate, address, postalCode, personalHousePhone, personalMobilePhone, personalEmail, companyEmail);
        }


        public int UpdateEmpWorkFunctions(string idWorkFunctions, string idEmployees)
        {
            return dbWorkFunctions.UpdateEmpWorkFunctions(idWorkFunctions, idEmployees);
        }

        /// <summary>
        /// Remove os serviços de um colaborador
        /// </summary>
        /// <param name="idEmployee">Id do colaborador</param>
        /// <returns>o numero de linhas afetadas</returns>
        public int DeleleEmployeesScalesServices(string idEmployee)
        {
            return dbScalesServices.DeleleEmployeesScalesServices(idEmployee);
        }


        public int InsertEmployeesScalesServices(string idEmployee, ArrayList arrayList)
        {
            return dbScalesServices.InsertEmployeesScalesServices(idEmployee, arrayList);
        }

        public int UpdateEmpSkill(string idEmp, List<string> idSkills, List<DateTime> dates)
        {
            return dbSkills.UpdateEmpSkill(idEmp, idSkills, dates);
        }

        public int AddEmpWorkFunctions(string idEmployee, string idWorkFunctions)
        {
            return dbWorkFunctions.AddEmpWorkFunctions(idEmployee, idWorkFunctions);
        }

        public DataTable GetScalesServicesByDepTree(string idDepartment)
        {
            return dbScalesServices.GetScalesServicesByDepTree(idDepartment);
        }

        public DataTable GetScalesServicesByID(string idScalesServices)
        {
            return dbScalesServices.GetScalesServicesByID(idScalesServices);
        }

        public bool isEnf(string idEmployee)
        {
            return dbEmployees.isEnf(idEmployee);
        }

        public int UpdateServSkill(string idServ, List<string> idSkills)
        {
            return dbSkills.UpdateServSkill(idServ, idSkills);
        }

        public int UpdateScalesServicesSchedules(string idServ, List<string> idSchedules)
        {
            return dbScalesServices.UpdateScalesServicesSchedules(idServ, idSchedules);
        }

        /// <summary>
        /// obter os colaboradores de um departamento
        /// </summary>
        /// <param name="idsDepartments">Ids do departamento</param>
        /// <returns>Datatable dos Colaboradores</returns>
        public DataTable GetEmployeesByDepArrayList(ArrayList idsDepartments)
        {
            return dbEmployees.GetEmployeesByDepArrayList(idsDepartments);
        }

        public DataTable GetEmployeesByDepList(List<string> idsDepartments, bool decrypt = false)
        {
            return dbEmployees.GetEmployeesByDepList(idsDepartments, decrypt);
        }

        /// <summary>
        /// Obter os colaboradores de uma secção
        /// </summary>
        /// <param name="listDepartaments">lista do id dos departamentos</param>
        /// <returns>os colaboradores de uma secção</returns>
        public DataTable GetEmployeesByDepartments(string listDepartaments)
        {
            return dbEmployees.GetEmployeesByDepartments(listDepartaments);
        }

        /// <summary>
        /// obter os colaboradores de um departamento
        /// </summary>
        /// <param name="idsDepartment">Id do departamento</param>
        /// <returns>Datatable dos Colaboradores</returns>
        public DataTable GetEmployeesByDep(string idsDepartment)
        {
            return dbEmployees.GetEmployeesByDep(idsDepartment)?.Tables[0];
        }

        public DataTable GetEmployeeAllVacationsYear(string idEmployee, int year)
        {
            return dbEmployees.GetEmployeeAllVacationsYear(idEmployee, year);
        }
        public DataTable GetEmployeeAllVacationsYearByUpdatedAt(string idEmployee, int year, DateTime updatedAt)
        {
            return dbEmployees.GetEmployeeAllVacationsYearByUpdatedAt(idEmployee, year, updatedAt);
        }
        public int approvVacs(string idEmployee, int year, bool approved)
        {
            return dbEmployees.approvVacs(idEmployee, year, approved);
        }
        public int approvVacsByAdmin(string idEmployee, int year, bool approved, bool appByAdmin)
        {
            return dbEmployees.approvVacsByAdmin(idEmployee, year, approved, appByAdmin);
        }

        /// <summary>
        /// Obter os dados das Avisos de um colaborador
        /// </summary>
        /// <param name="idEmployees">o id dos colaboradores</param>
        /// <returns>os dados das avisos do colaborador</returns>
        public DataTable GetEmployeeWarnings(string idEmployees)
        {
            return dbWarnings.GetEmployeeWarnings(idEmployees);
        }

        /// <summary>
        /// Verificar colaboradores associados a um aviso
        /// </summary>
        /// <param name="idWarning">o id do aviso</param>
        /// <returns>os colaboradores do aviso</returns>
        public DataTable GetEmployeesByWarning(string idWarning)
        {
            return dbWarnings.GetEmployeesByWarning(idWarning);
        }

        /// <summary>
        /// Desactiva os avisos por causa do id do aviso
        /// </summary>
        /// <param name="idEmployee">o id d colaborador</param>
        /// <param name="idWarning">o id do aviso</param>
        /// <returns>as linhas afetadas</returns>
        public int DeactivateWarning(string idEmployee, string idWarning)
        {
            return dbWarnings.DeactivateWarning(idEmployee, idWarning);
        }

        /// <summary>
        /// Marca o aviso e guarda a data que foi marcado como lido
        /// </summary>
        /// <param name="idEmployee">o id do colaborador</param>
        /// <param name="idWarning">o id do aviso</param>
        /// <returns>as linhas afetadas</returns>
        public int MarkWarning(string idEmployee, string idWarning)
        {
            return dbWarnings.MarkWarning(idEmployee, idWarning);
        }

        /// <summary>
        /// obter detalhes do movimento
        /// </summary>
        /// <param name="idMov">id do movimento</param>
        /// <returns>os detalhes do movimento</returns>
        public DataTable GetMovimentByID(string idMov)
        {
            return dbMoviments.GetMovimentByID(idMov);
        }
    }
}
