namespace JPEmuRenamer.Services;

public static partial class HelpContent
{
    /// <summary>改名指南の言語別本文を返す。</summary>
    public static string Rename(string lang) => lang switch
    {
        "ja"      => RenameJa,
        "zh"      => """
                     # 重命名的原理
                     根据 ROM 的内容计算 CRC32（类似文件指纹的值），并与 DAT 文件（游戏名称与 CRC32 的列表）对照。只有一致的文件才会改成 DAT 中写的正确名称。无论文件名多么杂乱，只要内容相同就能正确判断。

                     > 重命名前一定可以在列表中确认，执行后也能用“撤销”整次恢复。

                     # 准备
                     ## 准备 DAT 文件
                     使用 OfflineList 格式的 DAT 文件（XML）。请为每个机种准备一个。也支持旧的 Shift-JIS DAT。

                     ## 设置机种
                     在左侧机种列表中选择机种，在“机种设置”中指定以下内容。

                     | 项目 | 内容 |
                     | DAT 文件 | 准备好的 DAT 文件 |
                     | ROM 文件夹 | 存放 ROM 的文件夹（多个用 `;` 分隔） |
                     | 扩展名 | 要读取的扩展名（例如：`.nes;.zip`） |
                     | 文件头处理 | 计算 CRC32 时是否包含 iNES・FDS 等文件头（通常选“自动”） |

                     设置后会自动开始读取 ROM 并比对。第二次起会跳过没有变化的文件，所以很快就能完成。

                     # 重命名标签页的说明
                     切换到上方的“重命名”标签页，会显示管理表。

                     | 列 | 内容 |
                     | ✓ | 是否重命名（只有“名称不同”的行可以选） |
                     | 状态 | 比对结果（见下表） |
                     | 当前文件名 | 现在的文件名 |
                     | → DAT 中的名称 | 重命名后的文件名 |
                     | CRC32・大小・格式 | ROM 的信息 |

                     ## 状态的含义
                     | 状态 | 含义 | 重命名 |
                     | 一致 | CRC32 一致，名称也与 DAT 相同 | 不需要 |
                     | 名称不同 | CRC32 一致，名称与 DAT 不同 | 对象 |
                     | 重复 | 已经有同一游戏的文件 | 不进行 |
                     | DAT 中没有 | DAT 中没有这个 CRC32 | 不进行 |
                     | 未拥有 | DAT 中有，但手上没有文件 | ― |

                     # 重命名的步骤
                     - 在“重命名”标签页确认“名称不同”的行（一开始全部已勾选）
                     - 不想重命名的行请取消勾选。用表头的勾选框可以一次切换全部
                     - 右侧会显示所选行的“修改前”和“修改后”，请确认内容
                     - 按下方的“执行重命名”，在确认中选“是”
                     - 完成后会显示数量，列表会自动更新

                     > 只修改 CRC32 与 DAT 一致的文件。已存在同名文件时会跳过。

                     ## ZIP 内的 ROM 名称
                     “设置”→“同时重命名 ZIP 内的 ROM”打开时，会在修改 ZIP 文件名的同时，把其中的 ROM 名称也改成 DAT 中的名称。

                     ## Windows 不能使用的字符
                     `\` `/` `:` `*` `?` `"` `<` `>` `|` 会被替换为形状相同的全角字符。

                     # 撤销
                     “重命名”标签页下方的“撤销”可以把最近一次执行的重命名整次恢复。再按一次可以恢复更早的一次（最多保留最近 50 次）。

                     > “撤销”与机种无关，针对的是最后执行的那一次。确认画面会显示日期时间和数量。

                     # 实用功能
                     | 功能 | 用法 |
                     | 仅已拥有 / 全部 / 仅未拥有 | 在列表上方筛选要显示的游戏。“仅未拥有”可以看到还没有的游戏 |
                     | 搜索 | 在上方搜索框输入，按游戏名和文件名筛选 |
                     | 重新比对 | 添加或删除 ROM 后按下，重新读取 |
                     | 不显示扩展名 | “设置”→“在游戏列表中不显示文件扩展名” |
                     | 也读取子文件夹 | “设置”→“也读取子文件夹中的 ROM” |
                     | 只把显示名改为 DAT 名称 | 适用于街机等改了文件名模拟器就无法运行的机种。在“机种设置”中打开后，不改文件名，只把列表中的显示名改为 DAT 名称 |

                     # 遇到问题时
                     | 症状 | 检查事项 |
                     | 一致数为 0 | 请确认 DAT 文件的机种是否正确。把“文件头处理”改为“包含文件头”或“不含文件头”有时就能一致 |
                     | “无法读取 DAT 文件” | 请确认是 OfflineList 格式（XML）的 DAT |
                     | 显示“重复” | 同一游戏有两个以上的 ROM。请把其中一个移到别的文件夹 |
                     | 因“（已存在）”被跳过 | 重命名后的名称已有文件。请决定保留哪个后手动整理 |
                     | ZIP 内的名称没有改变 | ZIP 文件名已经正确时，内部名称不会更改 |
                     """,
        "ko"      => """
                     # 이름 변경의 원리
                     ROM의 내용에서 CRC32(파일의 지문 같은 값)를 계산해 DAT 파일(게임 이름과 CRC32 목록)과 대조합니다. 일치한 파일만 DAT에 적힌 올바른 이름으로 바꿉니다. 파일 이름이 아무리 제각각이어도 내용이 같으면 정확히 판정할 수 있습니다.

                     > 이름을 바꾸기 전에 반드시 목록에서 확인할 수 있고, 실행한 뒤에도 "되돌리기"로 한 번에 되돌릴 수 있습니다.

                     # 준비
                     ## DAT 파일 준비
                     OfflineList 형식의 DAT 파일(XML)을 사용합니다. 기종마다 준비하세요. 오래된 Shift-JIS DAT도 지원합니다.

                     ## 기종 설정
                     왼쪽 기종 목록에서 기종을 선택하고 "기종 설정"에서 다음을 지정합니다.

                     | 항목 | 내용 |
                     | DAT 파일 | 준비한 DAT 파일 |
                     | ROM 폴더 | ROM을 넣어 둔 폴더(여러 개는 `;`로 구분) |
                     | 확장자 | 읽을 확장자(예: `.nes;.zip`) |
                     | 헤더 처리 | iNES·FDS 등의 헤더를 CRC32 계산에 포함할지(보통은 "자동") |

                     설정하면 ROM 읽기와 대조가 자동으로 시작됩니다. 두 번째부터는 바뀌지 않은 파일의 계산을 건너뛰므로 금방 끝납니다.

                     # 이름 변경 탭 보는 법
                     위쪽의 "이름 변경" 탭으로 바꾸면 관리표가 표시됩니다.

                     | 열 | 내용 |
                     | ✓ | 이름을 바꿀지("이름 다름" 행만 고를 수 있음) |
                     | 상태 | 대조 결과(아래 표) |
                     | 현재 파일 이름 | 지금의 파일 이름 |
                     | → DAT상의 이름 | 이름 변경 후의 파일 이름 |
                     | CRC32·크기·형식 | ROM 정보 |

                     ## 상태의 의미
                     | 상태 | 의미 | 이름 변경 |
                     | 일치 | CRC32가 일치하고 이름도 DAT와 같음 | 불필요 |
                     | 이름 다름 | CRC32가 일치하고 이름이 DAT와 다름 | 대상 |
                     | 중복 | 같은 게임의 파일이 이미 있음 | 하지 않음 |
                     | DAT에 없음 | DAT에 CRC32가 없음 | 하지 않음 |
                     | 미보유 | DAT에는 있지만 파일이 없음 | ― |

                     # 이름 변경 순서
                     - "이름 변경" 탭에서 "이름 다름" 행을 확인합니다(처음에는 모두 체크되어 있음)
                     - 바꾸고 싶지 않은 행은 체크를 해제합니다. 머리글의 체크로 한꺼번에 바꿀 수 있습니다
                     - 오른쪽에 선택한 행의 "변경 전"과 "변경 후"가 표시되므로 내용을 확인합니다
                     - 아래쪽의 "이름 변경 실행"을 누르고 확인에서 "예"를 고릅니다
                     - 끝나면 건수가 표시되고 목록이 자동으로 갱신됩니다

                     > CRC32가 DAT와 일치한 파일만 바꿉니다. 같은 이름의 파일이 이미 있으면 건너뜁니다.

                     ## ZIP 안의 ROM 이름
                     "설정" → "ZIP 안의 ROM 이름도 변경"이 켜져 있으면 ZIP 파일 이름과 함께 안의 ROM 이름도 DAT 이름으로 바꿉니다.

                     ## Windows에서 쓸 수 없는 문자
                     `\` `/` `:` `*` `?` `"` `<` `>` `|`는 같은 모양의 전각 문자로 바꿉니다.

                     # 되돌리기
                     "이름 변경" 탭 아래쪽의 "되돌리기"로 마지막에 실행한 이름 변경을 한 번에 통째로 되돌릴 수 있습니다. 다시 누르면 그 전 회차를 되돌릴 수 있습니다(최근 50회까지).

                     > "되돌리기"는 기종과 관계없이 마지막에 실행한 회차가 대상입니다. 확인 화면에 날짜와 건수가 표시됩니다.

                     # 편리한 기능
                     | 기능 | 사용법 |
                     | 보유만 / 전체 / 미보유만 | 목록 위에서 표시할 게임을 좁힙니다. 미보유만으로 아직 없는 게임을 알 수 있습니다 |
                     | 검색 | 위쪽 검색창에 입력하면 게임 이름과 파일 이름으로 좁힙니다 |
                     | 다시 대조 | ROM을 추가·삭제한 뒤 누르면 다시 읽습니다 |
                     | 확장자 숨기기 | "설정" → "게임 목록에서 파일 확장자 숨기기" |
                     | 하위 폴더도 읽기 | "설정" → "하위 폴더의 ROM도 읽기" |
                     | 표시 이름만 DAT 이름으로 | 아케이드처럼 파일 이름을 바꾸면 에뮬레이터에서 동작하지 않는 기종용입니다. "기종 설정"에서 켜면 파일 이름은 그대로 두고 목록 표시만 DAT 이름으로 합니다 |

                     # 문제가 있을 때
                     | 증상 | 확인할 것 |
                     | 대조가 0건 | DAT 파일의 기종이 맞는지 확인하세요. "헤더 처리"를 "헤더 포함"이나 "헤더 제외"로 바꾸면 일치하기도 합니다 |
                     | "DAT 파일을 읽을 수 없습니다" | OfflineList 형식(XML)의 DAT인지 확인하세요 |
                     | "중복"이 됨 | 같은 게임의 ROM이 두 개 이상 있습니다. 하나를 다른 폴더로 옮기세요 |
                     | "(이미 있음)"으로 건너뜀 | 이름 변경 후 이름의 파일이 이미 있습니다. 어느 쪽을 남길지 정한 뒤 직접 정리하세요 |
                     | ZIP 안의 이름이 바뀌지 않음 | ZIP 파일 이름이 이미 올바르면 안의 이름은 바뀌지 않습니다 |
                     """,
        "fr"      => """
                     # Principe du renommage
                     L'application calcule le CRC32 (une empreinte du contenu) de chaque ROM et le compare au fichier DAT (une liste de titres et de CRC32). Seuls les fichiers correspondants sont renommés avec le nom correct du DAT, quel que soit leur nom actuel.

                     > Vous vérifiez toujours la liste avant de renommer, et « Annuler » rétablit ensuite toute une exécution.

                     # Préparation
                     ## Obtenir un fichier DAT
                     Utilisez un DAT au format OfflineList (XML) pour chaque système. Les anciens DAT en Shift-JIS sont pris en charge.

                     ## Configurer le système
                     Choisissez le système à gauche et réglez les éléments suivants dans « Paramètres du système ».

                     | Élément | Description |
                     | Fichier DAT | Le fichier DAT |
                     | Dossiers de ROM | Dossiers contenant les ROM (séparés par `;`) |
                     | Extensions | Extensions à lire (ex. : `.nes;.zip`) |
                     | Gestion de l'en-tête | Inclure ou non les en-têtes iNES/FDS dans le CRC32 (en général « Auto ») |

                     La lecture et la comparaison démarrent automatiquement. Les fichiers inchangés sont ignorés à partir de la deuxième fois, c'est donc rapide.

                     # L'onglet Renommer
                     Passez à l'onglet « Renommer » en haut pour afficher le tableau.

                     | Colonne | Description |
                     | ✓ | Renommer ou non (seules les lignes « À renommer » sont sélectionnables) |
                     | État | Résultat de la comparaison (voir ci-dessous) |
                     | Nom de fichier actuel | Le nom actuel |
                     | → Nom dans le DAT | Le nom après renommage |
                     | CRC32 / taille / format | Informations sur la ROM |

                     ## États
                     | État | Signification | Renommé |
                     | Correct | Le CRC32 correspond et le nom est déjà bon | Inutile |
                     | À renommer | Le CRC32 correspond mais le nom diffère | Oui |
                     | Doublon | Un fichier pour le même titre existe déjà | Non |
                     | Absent du DAT | Le CRC32 n'est pas dans le DAT | Non |
                     | Manquant | Dans le DAT, mais vous n'avez pas le fichier | ― |

                     # Renommer étape par étape
                     - Dans l'onglet « Renommer », vérifiez les lignes « À renommer » (toutes cochées au départ)
                     - Décochez celles à ne pas renommer. La case de l'en-tête coche ou décoche tout
                     - La partie droite affiche « Avant » et « Après » pour la ligne sélectionnée
                     - Appuyez sur « Renommer » en bas et confirmez avec « Oui »
                     - Le nombre est affiché et la liste se met à jour automatiquement

                     > Seuls les fichiers dont le CRC32 correspond au DAT sont modifiés. Un fichier est ignoré si un fichier portant le nouveau nom existe déjà.

                     ## Noms des ROM dans les ZIP
                     Avec « Paramètres » → « Renommer aussi la ROM dans les fichiers ZIP » activé, la ROM contenue dans chaque ZIP est renommée en même temps que le ZIP.

                     ## Caractères interdits par Windows
                     `\` `/` `:` `*` `?` `"` `<` `>` `|` sont remplacés par des équivalents pleine chasse.

                     # Annuler
                     « Annuler » en bas de l'onglet « Renommer » rétablit entièrement la dernière exécution. Appuyez de nouveau pour rétablir la précédente (jusqu'aux 50 dernières).

                     > « Annuler » rétablit l'exécution la plus récente, quel que soit le système. La confirmation indique sa date et le nombre de fichiers.

                     # Fonctions pratiques
                     | Fonction | Utilisation |
                     | Possédés / Tous / Manquants | Filtre la liste. « Manquants » montre les jeux que vous n'avez pas encore |
                     | Recherche | Tapez dans le champ de recherche pour filtrer par titre ou nom de fichier |
                     | Recomparer | À utiliser après avoir ajouté ou retiré des ROM |
                     | Masquer les extensions | « Paramètres » → « Masquer les extensions dans la liste » |
                     | Lire les sous-dossiers | « Paramètres » → « Lire aussi les sous-dossiers » |
                     | Afficher seulement les noms du DAT | Pour l'arcade, où renommer les fichiers empêche les émulateurs de fonctionner. Activez-le dans « Paramètres du système » pour garder les noms de fichier et afficher les noms du DAT dans la liste |

                     # Dépannage
                     | Problème | À vérifier |
                     | Rien ne correspond | Vérifiez que le DAT correspond au bon système. Passer « Gestion de l'en-tête » sur « Inclure » ou « Exclure » peut aider |
                     | « Impossible de lire le fichier DAT » | Vérifiez qu'il s'agit d'un DAT OfflineList (XML) |
                     | « Doublon » | Vous avez au moins deux ROM pour le même titre. Déplacez-en une dans un autre dossier |
                     | Ignoré avec « (existe déjà) » | Un fichier portant le nouveau nom existe déjà. Choisissez lequel garder et triez-les à la main |
                     | Le nom dans le ZIP n'a pas changé | Si le nom du ZIP est déjà correct, le nom interne reste tel quel |
                     """,
        "it"      => """
                     # Come funziona la rinomina
                     L'app calcola il CRC32 (un'impronta del contenuto) di ogni ROM e lo confronta con il file DAT (un elenco di titoli e CRC32). Solo i file corrispondenti vengono rinominati con il nome corretto del DAT, comunque si chiamino ora.

                     > Controlli sempre l'elenco prima di rinominare, e "Annulla" ripristina poi un'intera esecuzione.

                     # Preparazione
                     ## Procurarsi un file DAT
                     Usa un DAT in formato OfflineList (XML) per ogni sistema. Sono supportati anche i vecchi DAT in Shift-JIS.

                     ## Configurare il sistema
                     Scegli il sistema a sinistra e imposta quanto segue in "Impostazioni sistema".

                     | Voce | Descrizione |
                     | File DAT | Il file DAT |
                     | Cartelle ROM | Cartelle che contengono le ROM (separate da `;`) |
                     | Estensioni | Estensioni da leggere (es. `.nes;.zip`) |
                     | Gestione dell'header | Se includere gli header iNES/FDS nel CRC32 (di solito "Auto") |

                     Lettura e confronto partono automaticamente. Dalla seconda volta i file invariati vengono saltati, quindi è veloce.

                     # La scheda Rinomina
                     Passa alla scheda "Rinomina" in alto per vedere la tabella.

                     | Colonna | Descrizione |
                     | ✓ | Se rinominare (selezionabili solo le righe "Da rinominare") |
                     | Stato | Risultato del confronto (vedi sotto) |
                     | Nome file attuale | Il nome attuale |
                     | → Nome nel DAT | Il nome dopo la rinomina |
                     | CRC32 / dimensione / formato | Informazioni sulla ROM |

                     ## Stati
                     | Stato | Significato | Rinominato |
                     | Corretto | Il CRC32 corrisponde e il nome è già giusto | Non serve |
                     | Da rinominare | Il CRC32 corrisponde ma il nome è diverso | Sì |
                     | Duplicato | Esiste già un file per lo stesso titolo | No |
                     | Non nel DAT | Il CRC32 non è nel DAT | No |
                     | Mancante | Nel DAT, ma non hai il file | ― |

                     # Rinominare passo per passo
                     - Nella scheda "Rinomina", controlla le righe "Da rinominare" (all'inizio sono tutte spuntate)
                     - Togli la spunta da quelle da non rinominare. La casella dell'intestazione le cambia tutte
                     - A destra compaiono "Prima" e "Dopo" per la riga selezionata
                     - Premi "Rinomina" in basso e conferma con "Sì"
                     - Viene mostrato il numero e l'elenco si aggiorna da solo

                     > Vengono modificati solo i file il cui CRC32 corrisponde al DAT. Un file viene saltato se esiste già un file con il nuovo nome.

                     ## Nomi delle ROM nei file ZIP
                     Con "Impostazioni" → "Rinomina anche la ROM nei file ZIP" attivo, la ROM dentro ogni ZIP viene rinominata insieme allo ZIP.

                     ## Caratteri non ammessi da Windows
                     `\` `/` `:` `*` `?` `"` `<` `>` `|` vengono sostituiti da equivalenti a larghezza piena.

                     # Annulla
                     "Annulla" in fondo alla scheda "Rinomina" ripristina per intero l'ultima esecuzione. Premilo di nuovo per ripristinare quella precedente (fino alle ultime 50).

                     > "Annulla" ripristina l'esecuzione più recente indipendentemente dal sistema. La conferma ne mostra data e numero di file.

                     # Funzioni utili
                     | Funzione | Come si usa |
                     | Posseduti / Tutti / Mancanti | Filtra l'elenco. "Mancanti" mostra i giochi che non hai ancora |
                     | Cerca | Scrivi nella casella di ricerca per filtrare per titolo o nome file |
                     | Riconfronta | Da usare dopo aver aggiunto o rimosso ROM |
                     | Nascondi estensioni | "Impostazioni" → "Nascondi le estensioni nell'elenco" |
                     | Leggi sottocartelle | "Impostazioni" → "Leggi anche le sottocartelle" |
                     | Mostra solo i nomi del DAT | Per l'arcade, dove rinominare i file impedisce agli emulatori di funzionare. Attivalo in "Impostazioni sistema" per mantenere i nomi file e mostrare i nomi del DAT nell'elenco |

                     # Risoluzione dei problemi
                     | Problema | Cosa controllare |
                     | Nessuna corrispondenza | Controlla che il DAT sia del sistema giusto. Cambiare "Gestione dell'header" in "Includi" o "Escludi" può aiutare |
                     | "Impossibile leggere il file DAT" | Assicurati che sia un DAT OfflineList (XML) |
                     | "Duplicato" | Hai due o più ROM per lo stesso titolo. Sposta una in un'altra cartella |
                     | Saltato con "(esiste già)" | Esiste già un file con il nuovo nome. Decidi quale tenere e sistemali a mano |
                     | Il nome dentro lo ZIP non è cambiato | Se il nome dello ZIP è già corretto, il nome interno resta invariato |
                     """,
        "es"      => """
                     # Cómo funciona el renombrado
                     La aplicación calcula el CRC32 (una huella del contenido) de cada ROM y lo compara con el archivo DAT (una lista de títulos y CRC32). Solo los archivos que coinciden se renombran con el nombre correcto del DAT, se llamen como se llamen ahora.

                     > Siempre revisas la lista antes de renombrar, y "Deshacer" restaura después una ejecución entera.

                     # Preparación
                     ## Conseguir un archivo DAT
                     Usa un DAT en formato OfflineList (XML) para cada sistema. También se admiten DAT antiguos en Shift-JIS.

                     ## Configurar el sistema
                     Elige el sistema a la izquierda y configura lo siguiente en "Ajustes del sistema".

                     | Opción | Descripción |
                     | Archivo DAT | El archivo DAT |
                     | Carpetas de ROM | Carpetas que contienen las ROM (separadas por `;`) |
                     | Extensiones | Extensiones que se leen (p. ej., `.nes;.zip`) |
                     | Tratamiento de la cabecera | Si se incluyen las cabeceras iNES/FDS en el CRC32 (normalmente "Automático") |

                     La lectura y la comparación empiezan automáticamente. A partir de la segunda vez se saltan los archivos sin cambios, así que es rápido.

                     # La pestaña Renombrar
                     Cambia a la pestaña "Renombrar" de arriba para ver la tabla.

                     | Columna | Descripción |
                     | ✓ | Si se renombra (solo se pueden marcar las filas "Por renombrar") |
                     | Estado | Resultado de la comparación (ver abajo) |
                     | Nombre de archivo actual | El nombre actual |
                     | → Nombre en el DAT | El nombre tras renombrar |
                     | CRC32 / tamaño / formato | Información de la ROM |

                     ## Estados
                     | Estado | Significado | Se renombra |
                     | Correcto | El CRC32 coincide y el nombre ya es correcto | No hace falta |
                     | Por renombrar | El CRC32 coincide pero el nombre es distinto | Sí |
                     | Duplicado | Ya existe un archivo para el mismo título | No |
                     | No está en el DAT | El CRC32 no está en el DAT | No |
                     | Falta | Está en el DAT, pero no tienes el archivo | ― |

                     # Renombrar paso a paso
                     - En la pestaña "Renombrar", revisa las filas "Por renombrar" (al principio están todas marcadas)
                     - Desmarca las que no quieras renombrar. La casilla de la cabecera las cambia todas
                     - A la derecha aparecen "Antes" y "Después" de la fila seleccionada
                     - Pulsa "Renombrar" abajo y confirma con "Sí"
                     - Se muestra el número y la lista se actualiza sola

                     > Solo se modifican los archivos cuyo CRC32 coincide con el DAT. Un archivo se omite si ya existe uno con el nuevo nombre.

                     ## Nombres de ROM dentro de los ZIP
                     Con "Ajustes" → "Renombrar también la ROM dentro de los ZIP" activado, la ROM de cada ZIP se renombra junto con el ZIP.

                     ## Caracteres que Windows no admite
                     `\` `/` `:` `*` `?` `"` `<` `>` `|` se sustituyen por sus equivalentes de ancho completo.

                     # Deshacer
                     "Deshacer" al pie de la pestaña "Renombrar" restaura entera la última ejecución. Púlsalo otra vez para restaurar la anterior (hasta las últimas 50).

                     > "Deshacer" restaura la ejecución más reciente sea cual sea el sistema. La confirmación muestra su fecha y el número de archivos.

                     # Funciones útiles
                     | Función | Cómo se usa |
                     | Los que tengo / Todos / Los que faltan | Filtra la lista. "Los que faltan" muestra los juegos que aún no tienes |
                     | Buscar | Escribe en el cuadro de búsqueda para filtrar por título o nombre de archivo |
                     | Volver a comparar | Úsalo tras añadir o quitar ROM |
                     | Ocultar extensiones | "Ajustes" → "Ocultar las extensiones (.zip, etc.) en la lista" |
                     | Leer subcarpetas | "Ajustes" → "Leer también las subcarpetas" |
                     | Mostrar solo los nombres del DAT | Para arcade, donde renombrar los archivos impide que funcionen los emuladores. Actívalo en "Ajustes del sistema" para mantener los nombres de archivo y mostrar los nombres del DAT en la lista |

                     # Solución de problemas
                     | Problema | Qué revisar |
                     | Nada coincide | Comprueba que el DAT es del sistema correcto. Cambiar "Tratamiento de la cabecera" a "Incluir cabecera" o "Excluir cabecera" puede ayudar |
                     | "No se puede leer el archivo DAT" | Asegúrate de que es un DAT OfflineList (XML) |
                     | "Duplicado" | Tienes dos o más ROM del mismo título. Mueve una a otra carpeta |
                     | Omitido con "(ya existe)" | Ya existe un archivo con el nuevo nombre. Decide cuál conservar y ordénalos a mano |
                     | El nombre dentro del ZIP no cambió | Si el nombre del ZIP ya es correcto, el nombre interior se deja igual |
                     """,
        "pt"      => """
                     # Como funciona a renomeação
                     O aplicativo calcula o CRC32 (uma impressão digital do conteúdo) de cada ROM e o compara com o arquivo DAT (uma lista de títulos e CRC32). Só os arquivos que coincidem são renomeados para o nome correto do DAT, seja qual for o nome atual.

                     > Você sempre revisa a lista antes de renomear, e "Desfazer" restaura depois uma execução inteira.

                     # Preparação
                     ## Obter um arquivo DAT
                     Use um DAT no formato OfflineList (XML) para cada sistema. DATs antigos em Shift-JIS também são aceitos.

                     ## Configurar o sistema
                     Escolha o sistema à esquerda e defina o seguinte em "Configurações do sistema".

                     | Item | Descrição |
                     | Arquivo DAT | O arquivo DAT |
                     | Pastas de ROMs | Pastas que contêm as ROMs (separadas por `;`) |
                     | Extensões | Extensões lidas (ex.: `.nes;.zip`) |
                     | Tratamento do cabeçalho | Se os cabeçalhos iNES/FDS entram no CRC32 (normalmente "Automático") |

                     A leitura e a comparação começam automaticamente. A partir da segunda vez, arquivos sem alteração são pulados, então é rápido.

                     # A aba Renomear
                     Mude para a aba "Renomear" no topo para ver a tabela.

                     | Coluna | Descrição |
                     | ✓ | Se será renomeado (só as linhas "A renomear" podem ser marcadas) |
                     | Status | Resultado da comparação (veja abaixo) |
                     | Nome do arquivo atual | O nome atual |
                     | → Nome no DAT | O nome após renomear |
                     | CRC32 / tamanho / formato | Informações da ROM |

                     ## Status
                     | Status | Significado | Renomeado |
                     | Correto | O CRC32 coincide e o nome já está certo | Não precisa |
                     | A renomear | O CRC32 coincide, mas o nome é diferente | Sim |
                     | Duplicado | Já existe um arquivo para o mesmo título | Não |
                     | Fora do DAT | O CRC32 não está no DAT | Não |
                     | Falta | Está no DAT, mas você não tem o arquivo | ― |

                     # Renomear passo a passo
                     - Na aba "Renomear", confira as linhas "A renomear" (no início, todas vêm marcadas)
                     - Desmarque as que não quer renomear. A caixa do cabeçalho alterna todas
                     - À direita aparecem "Antes" e "Depois" da linha selecionada
                     - Clique em "Renomear" embaixo e confirme com "Sim"
                     - O número é exibido e a lista se atualiza sozinha

                     > Só são alterados os arquivos cujo CRC32 coincide com o DAT. Um arquivo é pulado se já existir outro com o novo nome.

                     ## Nomes de ROM dentro de ZIP
                     Com "Configurações" → "Renomear também a ROM dentro dos arquivos ZIP" ativado, a ROM de cada ZIP é renomeada junto com o ZIP.

                     ## Caracteres que o Windows não aceita
                     `\` `/` `:` `*` `?` `"` `<` `>` `|` são substituídos por equivalentes de largura total.

                     # Desfazer
                     "Desfazer" no rodapé da aba "Renomear" restaura por inteiro a última execução. Clique de novo para restaurar a anterior (até as últimas 50).

                     > "Desfazer" restaura a execução mais recente, independentemente do sistema. A confirmação mostra a data e o número de arquivos.

                     # Recursos úteis
                     | Recurso | Como usar |
                     | Que tenho / Todos / Que faltam | Filtra a lista. "Que faltam" mostra os jogos que você ainda não tem |
                     | Pesquisar | Digite na caixa de pesquisa para filtrar por título ou nome de arquivo |
                     | Comparar de novo | Use depois de adicionar ou remover ROMs |
                     | Ocultar extensões | "Configurações" → "Ocultar as extensões (.zip etc.) na lista" |
                     | Ler subpastas | "Configurações" → "Ler também as subpastas" |
                     | Mostrar só os nomes do DAT | Para arcade, onde renomear arquivos impede os emuladores de funcionar. Ative em "Configurações do sistema" para manter os nomes dos arquivos e mostrar os nomes do DAT na lista |

                     # Solução de problemas
                     | Problema | O que verificar |
                     | Nada coincide | Verifique se o DAT é do sistema certo. Trocar "Tratamento do cabeçalho" para "Incluir cabeçalho" ou "Excluir cabeçalho" pode ajudar |
                     | "Não foi possível ler o arquivo DAT" | Confirme que é um DAT OfflineList (XML) |
                     | "Duplicado" | Você tem duas ou mais ROMs do mesmo título. Mova uma para outra pasta |
                     | Pulado com "(já existe)" | Já existe um arquivo com o novo nome. Decida qual manter e organize à mão |
                     | O nome dentro do ZIP não mudou | Se o nome do ZIP já está correto, o nome interno fica como está |
                     """,
        "ru"      => """
                     # Как работает переименование
                     Приложение вычисляет CRC32 (отпечаток содержимого) каждого ROM и сверяет его с файлом DAT (списком названий и CRC32). Переименовываются только совпавшие файлы — в правильное имя из DAT, как бы они ни назывались сейчас.

                     > Перед переименованием вы всегда проверяете список, а «Отменить» потом возвращает всю операцию целиком.

                     # Подготовка
                     ## Файл DAT
                     Используйте DAT в формате OfflineList (XML) для каждой системы. Поддерживаются и старые DAT в Shift-JIS.

                     ## Настройка системы
                     Выберите систему слева и задайте в «Настройках системы» следующее.

                     | Параметр | Описание |
                     | Файл DAT | Файл DAT |
                     | Папки с ROM | Папки, где лежат ROM (через `;`) |
                     | Расширения | Читаемые расширения (например, `.nes;.zip`) |
                     | Обработка заголовка | Учитывать ли заголовки iNES/FDS в CRC32 (обычно «Авто») |

                     Чтение и сверка начинаются автоматически. Со второго раза неизменённые файлы пропускаются, так что это быстро.

                     # Вкладка «Переименование»
                     Переключитесь на вкладку «Переименование» вверху, чтобы увидеть таблицу.

                     | Столбец | Описание |
                     | ✓ | Переименовывать ли (отмечать можно только строки «Переименовать») |
                     | Статус | Результат сверки (см. ниже) |
                     | Текущее имя файла | Нынешнее имя |
                     | → Имя в DAT | Имя после переименования |
                     | CRC32 / размер / формат | Сведения о ROM |

                     ## Статусы
                     | Статус | Значение | Переименуется |
                     | Совпадает | CRC32 совпал, имя уже правильное | Не нужно |
                     | Переименовать | CRC32 совпал, но имя другое | Да |
                     | Дубликат | Файл для этого названия уже есть | Нет |
                     | Нет в DAT | CRC32 нет в DAT | Нет |
                     | Нет | Есть в DAT, но файла у вас нет | ― |

                     # Переименование по шагам
                     - На вкладке «Переименование» проверьте строки «Переименовать» (сначала все отмечены)
                     - Снимите отметку с тех, что не нужно переименовывать. Флажок в заголовке переключает все сразу
                     - Справа показаны «До» и «После» для выбранной строки
                     - Нажмите «Переименовать» внизу и подтвердите кнопкой «Да»
                     - Будет показано количество, и список обновится сам

                     > Изменяются только файлы, чей CRC32 совпал с DAT. Файл пропускается, если файл с новым именем уже существует.

                     ## Имена ROM внутри ZIP
                     Если в «Настройках» включено «Переименовывать и ROM внутри ZIP», ROM в каждом ZIP переименовывается вместе с ZIP.

                     ## Символы, запрещённые в Windows
                     `\` `/` `:` `*` `?` `"` `<` `>` `|` заменяются полноширинными аналогами.

                     # Отмена
                     «Отменить» внизу вкладки «Переименование» целиком возвращает последнюю операцию. Нажмите ещё раз, чтобы вернуть предыдущую (до 50 последних).

                     > «Отменить» возвращает самую свежую операцию независимо от системы. В подтверждении указаны её дата и число файлов.

                     # Полезные функции
                     | Функция | Как пользоваться |
                     | Есть / Все / Нет | Фильтр списка. «Нет» показывает игры, которых у вас ещё нет |
                     | Поиск | Введите текст в поле поиска, чтобы отфильтровать по названию или имени файла |
                     | Сравнить заново | После добавления или удаления ROM |
                     | Скрыть расширения | «Настройки» → «Скрывать расширения файлов (.zip и т. п.) в списке» |
                     | Читать вложенные папки | «Настройки» → «Читать и вложенные папки» |
                     | Только показывать имена из DAT | Для аркад, где переименование файлов ломает работу эмуляторов. Включите в «Настройках системы», чтобы сохранить имена файлов и показывать в списке имена из DAT |

                     # Решение проблем
                     | Проблема | Что проверить |
                     | Ничего не совпадает | Проверьте, что DAT от нужной системы. Может помочь смена «Обработки заголовка» на «С заголовком» или «Без заголовка» |
                     | «Не удаётся прочитать файл DAT» | Убедитесь, что это DAT OfflineList (XML) |
                     | «Дубликат» | У вас два и более ROM одного названия. Переместите один в другую папку |
                     | Пропущено с пометкой «(уже существует)» | Файл с новым именем уже есть. Решите, какой оставить, и разберите вручную |
                     | Имя внутри ZIP не изменилось | Если имя самого ZIP уже правильное, внутреннее имя не трогается |
                     """,
        "zh-Hant" => """
                     # 重新命名的運作方式
                     應用程式會計算每個 ROM 的 CRC32（內容的指紋），並與 DAT 檔（標題與 CRC32 的清單）比對。只有相符的檔案會被改成 DAT 中正確的名稱，不論目前叫什麼名字。

                     > 重新命名前一定會先確認清單，之後也能用「復原」整批還原。

                     # 準備
                     ## 取得 DAT 檔
                     請為每台主機準備 OfflineList 格式（XML）的 DAT。也支援舊的 Shift-JIS DAT。

                     ## 設定主機
                     在左側選擇主機，並在「主機設定」中設定以下項目。

                     | 項目 | 說明 |
                     | DAT 檔 | DAT 檔案 |
                     | ROM 資料夾 | 存放 ROM 的資料夾（以 `;` 分隔） |
                     | 副檔名 | 要讀取的副檔名（例如 `.nes;.zip`） |
                     | 檔頭處理 | CRC32 是否包含 iNES/FDS 檔頭（通常用「自動」） |

                     讀取與比對會自動開始。第二次之後會略過沒有變更的檔案，所以很快。

                     # 「重新命名」分頁
                     切換到上方的「重新命名」分頁即可看到表格。

                     | 欄位 | 說明 |
                     | ✓ | 是否重新命名（只有「需重新命名」的列可以勾選） |
                     | 狀態 | 比對結果（見下方） |
                     | 目前檔名 | 現在的名稱 |
                     | → DAT 中的名稱 | 重新命名後的名稱 |
                     | CRC32／大小／格式 | ROM 資訊 |

                     ## 狀態
                     | 狀態 | 意義 | 是否重新命名 |
                     | 正確 | CRC32 相符，名稱也正確 | 不需要 |
                     | 需重新命名 | CRC32 相符，但名稱不同 | 是 |
                     | 重複 | 同一個標題已有檔案 | 否 |
                     | 不在 DAT 中 | DAT 中沒有這個 CRC32 | 否 |
                     | 未擁有 | DAT 中有，但你沒有這個檔案 | ― |

                     # 重新命名的步驟
                     - 在「重新命名」分頁確認「需重新命名」的列（一開始全部勾選）
                     - 取消不想重新命名的項目。表頭的核取方塊可一次切換全部
                     - 右側會顯示所選列的「變更前」與「變更後」
                     - 按下方的「重新命名」，再按「是」確認
                     - 會顯示件數，清單也會自動更新

                     > 只有 CRC32 與 DAT 相符的檔案會被變更。若新名稱的檔案已存在，該檔案會被略過。

                     ## ZIP 內的 ROM 名稱
                     開啟「設定」→「同時重新命名 ZIP 內的 ROM」後，每個 ZIP 內的 ROM 會跟著 ZIP 一起重新命名。

                     ## Windows 不允許的字元
                     `\` `/` `:` `*` `?` `"` `<` `>` `|` 會被換成全形字元。

                     # 復原
                     「重新命名」分頁下方的「復原」會整批還原最近一次的執行。再按一次會還原再前一次（最多到最近 50 次）。

                     > 「復原」一律還原最新的一次，與主機無關。確認視窗會顯示日期與檔案數。

                     # 實用功能
                     | 功能 | 用法 |
                     | 已擁有／全部／未擁有 | 篩選清單。「未擁有」會顯示你還沒有的遊戲 |
                     | 搜尋 | 在搜尋框輸入文字，依標題或檔名篩選 |
                     | 重新比對 | 新增或移除 ROM 後使用 |
                     | 隱藏副檔名 | 「設定」→「在遊戲清單中隱藏副檔名（.zip 等）」 |
                     | 讀取子資料夾 | 「設定」→「也讀取子資料夾」 |
                     | 只顯示 DAT 名稱 | 用於改了檔名模擬器就無法執行的街機。在「主機設定」中開啟後，會保留檔名並在清單中顯示 DAT 名稱 |

                     # 疑難排解
                     | 問題 | 檢查事項 |
                     | 完全沒有相符 | 確認 DAT 是否屬於正確的主機。把「檔頭處理」改成「包含檔頭」或「排除檔頭」可能會有幫助 |
                     | 「無法讀取 DAT 檔」 | 確認是 OfflineList 的 DAT（XML） |
                     | 「重複」 | 你有兩個以上同一標題的 ROM。請把其中一個移到其他資料夾 |
                     | 顯示「（已存在）」並略過 | 新名稱的檔案已經存在。決定要保留哪一個後手動整理 |
                     | ZIP 內的名稱沒有改變 | 若 ZIP 本身的名稱已經正確，內部的名稱會維持不變 |
                     """,
        "de"      => """
                     # So funktioniert das Umbenennen
                     Die App berechnet die CRC32 (einen Fingerabdruck des Inhalts) jedes ROMs und vergleicht sie mit der DAT-Datei (einer Liste von Titeln und CRC32). Nur passende Dateien werden in den korrekten Namen aus dem DAT umbenannt – egal, wie sie gerade heißen.

                     > Du prüfst die Liste immer vor dem Umbenennen, und „Rückgängig“ macht einen ganzen Durchgang wieder rückgängig.

                     # Vorbereitung
                     ## DAT-Datei besorgen
                     Verwende für jedes System ein DAT im OfflineList-Format (XML). Auch alte DATs in Shift-JIS werden unterstützt.

                     ## System einrichten
                     Wähle links das System und stelle in den „Systemeinstellungen“ Folgendes ein.

                     | Eintrag | Beschreibung |
                     | DAT-Datei | Die DAT-Datei |
                     | ROM-Ordner | Ordner mit den ROMs (mit `;` trennen) |
                     | Dateiendungen | Zu lesende Endungen (z. B. `.nes;.zip`) |
                     | Header-Behandlung | Ob iNES/FDS-Header in die CRC32 eingehen (meist „Automatisch“) |

                     Lesen und Abgleichen beginnen automatisch. Ab dem zweiten Mal werden unveränderte Dateien übersprungen, daher geht es schnell.

                     # Der Reiter „Umbenennen“
                     Wechsle oben auf den Reiter „Umbenennen“, um die Tabelle zu sehen.

                     | Spalte | Beschreibung |
                     | ✓ | Ob umbenannt wird (nur Zeilen „Umbenennen“ sind wählbar) |
                     | Status | Ergebnis des Abgleichs (siehe unten) |
                     | Aktueller Dateiname | Der jetzige Name |
                     | → Name im DAT | Der Name nach dem Umbenennen |
                     | CRC32 / Größe / Format | ROM-Informationen |

                     ## Status
                     | Status | Bedeutung | Wird umbenannt |
                     | Korrekt | CRC32 passt, Name ist schon richtig | Nicht nötig |
                     | Umbenennen | CRC32 passt, Name ist anders | Ja |
                     | Doppelt | Für denselben Titel gibt es schon eine Datei | Nein |
                     | Nicht im DAT | Die CRC32 steht nicht im DAT | Nein |
                     | Fehlend | Im DAT, aber die Datei fehlt dir | ― |

                     # Umbenennen Schritt für Schritt
                     - Prüfe auf dem Reiter „Umbenennen“ die Zeilen „Umbenennen“ (anfangs sind alle angehakt)
                     - Entferne den Haken bei denen, die nicht umbenannt werden sollen. Das Kästchen in der Kopfzeile schaltet alle um
                     - Rechts erscheinen „Vorher“ und „Nachher“ der gewählten Zeile
                     - Drücke unten „Umbenennen“ und bestätige mit „Ja“
                     - Die Anzahl wird angezeigt und die Liste aktualisiert sich selbst

                     > Es werden nur Dateien geändert, deren CRC32 mit dem DAT übereinstimmt. Eine Datei wird übersprungen, wenn es den neuen Namen schon gibt.

                     ## ROM-Namen in ZIP-Dateien
                     Ist „Einstellungen“ → „Auch das ROM in ZIP-Dateien umbenennen“ eingeschaltet, wird das ROM in jedem ZIP zusammen mit dem ZIP umbenannt.

                     ## Zeichen, die Windows nicht erlaubt
                     `\` `/` `:` `*` `?` `"` `<` `>` `|` werden durch Zeichen voller Breite ersetzt.

                     # Rückgängig
                     „Rückgängig“ unten auf dem Reiter „Umbenennen“ macht den letzten Durchgang vollständig rückgängig. Nochmals drücken macht den davor rückgängig (bis zu den letzten 50).

                     > „Rückgängig“ betrifft immer den neuesten Durchgang, unabhängig vom System. Die Rückfrage zeigt Datum und Anzahl der Dateien.

                     # Nützliche Funktionen
                     | Funktion | So geht's |
                     | Vorhanden / Alle / Fehlend | Filtert die Liste. „Fehlend“ zeigt Spiele, die du noch nicht hast |
                     | Suche | In das Suchfeld tippen, um nach Titel oder Dateiname zu filtern |
                     | Neu abgleichen | Nach dem Hinzufügen oder Entfernen von ROMs verwenden |
                     | Dateiendungen ausblenden | „Einstellungen“ → „Dateiendungen (.zip usw.) in der Titelliste ausblenden“ |
                     | Unterordner lesen | „Einstellungen“ → „Auch Unterordner lesen“ |
                     | Nur DAT-Namen anzeigen | Für Arcade, wo umbenannte Dateien Emulatoren stören. In den „Systemeinstellungen“ einschalten, um die Dateinamen zu behalten und in der Liste die DAT-Namen zu zeigen |

                     # Fehlerbehebung
                     | Problem | Was prüfen |
                     | Nichts passt | Prüfen, ob das DAT zum richtigen System gehört. „Header-Behandlung“ auf „Mit Header“ oder „Ohne Header“ zu stellen kann helfen |
                     | „Die DAT-Datei konnte nicht gelesen werden“ | Sicherstellen, dass es ein OfflineList-DAT (XML) ist |
                     | „Doppelt“ | Du hast zwei oder mehr ROMs desselben Titels. Eins in einen anderen Ordner verschieben |
                     | Mit „(existiert)“ übersprungen | Eine Datei mit dem neuen Namen gibt es schon. Entscheiden, welche bleibt, und von Hand aufräumen |
                     | Name im ZIP hat sich nicht geändert | Ist der ZIP-Name schon richtig, bleibt der innere Name unverändert |
                     """,
        "pl"      => """
                     # Jak działa zmiana nazw
                     Aplikacja oblicza CRC32 (odcisk zawartości) każdego ROM-u i porównuje go z plikiem DAT (listą tytułów i CRC32). Tylko pasujące pliki dostają poprawną nazwę z DAT – niezależnie od tego, jak nazywają się teraz.

                     > Przed zmianą nazw zawsze sprawdzasz listę, a „Cofnij” przywraca potem całą operację.

                     # Przygotowanie
                     ## Plik DAT
                     Dla każdego systemu użyj DAT w formacie OfflineList (XML). Obsługiwane są też stare pliki DAT w Shift-JIS.

                     ## Konfiguracja systemu
                     Wybierz system po lewej i w „Ustawieniach systemu” ustaw poniższe pozycje.

                     | Pozycja | Opis |
                     | Plik DAT | Plik DAT |
                     | Foldery ROM | Foldery z ROM-ami (oddziel `;`) |
                     | Rozszerzenia | Odczytywane rozszerzenia (np. `.nes;.zip`) |
                     | Obsługa nagłówka | Czy nagłówki iNES/FDS wliczać do CRC32 (zwykle „Automatycznie”) |

                     Odczyt i porównanie zaczynają się automatycznie. Od drugiego razu niezmienione pliki są pomijane, więc idzie szybko.

                     # Karta „Zmiana nazw”
                     Przejdź na kartę „Zmiana nazw” u góry, aby zobaczyć tabelę.

                     | Kolumna | Opis |
                     | ✓ | Czy zmienić nazwę (zaznaczać można tylko wiersze „Do zmiany”) |
                     | Stan | Wynik porównania (patrz niżej) |
                     | Obecna nazwa pliku | Aktualna nazwa |
                     | → Nazwa w DAT | Nazwa po zmianie |
                     | CRC32 / rozmiar / format | Informacje o ROM-ie |

                     ## Stany
                     | Stan | Znaczenie | Zmiana nazwy |
                     | Zgodny | CRC32 pasuje, nazwa jest już poprawna | Niepotrzebna |
                     | Do zmiany | CRC32 pasuje, ale nazwa jest inna | Tak |
                     | Duplikat | Plik dla tego tytułu już istnieje | Nie |
                     | Brak w DAT | Tego CRC32 nie ma w DAT | Nie |
                     | Brakuje | Jest w DAT, ale nie masz pliku | ― |

                     # Zmiana nazw krok po kroku
                     - Na karcie „Zmiana nazw” sprawdź wiersze „Do zmiany” (na początku wszystkie są zaznaczone)
                     - Odznacz te, których nazw nie chcesz zmieniać. Pole w nagłówku przełącza wszystkie
                     - Po prawej widać „Przed” i „Po” dla wybranego wiersza
                     - Naciśnij „Zmień nazwy” na dole i potwierdź przyciskiem „Tak”
                     - Pojawi się liczba plików, a lista odświeży się sama

                     > Zmieniane są tylko pliki, których CRC32 zgadza się z DAT. Plik jest pomijany, jeśli plik o nowej nazwie już istnieje.

                     ## Nazwy ROM-ów w plikach ZIP
                     Gdy włączone jest „Ustawienia” → „Zmieniaj też nazwę ROM-u wewnątrz ZIP”, ROM w każdym ZIP-ie dostaje nową nazwę razem z ZIP-em.

                     ## Znaki niedozwolone w Windows
                     `\` `/` `:` `*` `?` `"` `<` `>` `|` są zastępowane odpowiednikami o pełnej szerokości.

                     # Cofanie
                     „Cofnij” na dole karty „Zmiana nazw” przywraca w całości ostatnią operację. Naciśnij ponownie, aby przywrócić wcześniejszą (do 50 ostatnich).

                     > „Cofnij” zawsze dotyczy najnowszej operacji, niezależnie od systemu. Potwierdzenie pokazuje jej datę i liczbę plików.

                     # Przydatne funkcje
                     | Funkcja | Jak użyć |
                     | Posiadane / Wszystkie / Brakujące | Filtruje listę. „Brakujące” pokazuje gry, których jeszcze nie masz |
                     | Wyszukiwanie | Wpisz tekst w polu wyszukiwania, aby filtrować po tytule lub nazwie pliku |
                     | Porównaj ponownie | Użyj po dodaniu lub usunięciu ROM-ów |
                     | Ukrywanie rozszerzeń | „Ustawienia” → „Ukryj rozszerzenia plików (.zip itp.) na liście tytułów” |
                     | Odczyt podfolderów | „Ustawienia” → „Odczytuj też podfoldery” |
                     | Tylko nazwy z DAT | Dla automatów, gdzie zmiana nazw plików psuje działanie emulatorów. Włącz w „Ustawieniach systemu”, aby zachować nazwy plików i pokazywać na liście nazwy z DAT |

                     # Rozwiązywanie problemów
                     | Problem | Co sprawdzić |
                     | Nic nie pasuje | Sprawdź, czy DAT jest od właściwego systemu. Może pomóc zmiana „Obsługi nagłówka” na „Z nagłówkiem” lub „Bez nagłówka” |
                     | „Nie udało się odczytać pliku DAT” | Upewnij się, że to DAT OfflineList (XML) |
                     | „Duplikat” | Masz dwa lub więcej ROM-ów tego samego tytułu. Przenieś jeden do innego folderu |
                     | Pominięto z dopiskiem „(istnieje)” | Plik o nowej nazwie już istnieje. Zdecyduj, który zostawić, i uporządkuj ręcznie |
                     | Nazwa wewnątrz ZIP się nie zmieniła | Jeśli nazwa samego ZIP-a jest już poprawna, nazwa wewnętrzna zostaje bez zmian |
                     """,
        "tr"      => """
                     # Yeniden adlandırma nasıl çalışır
                     Uygulama her ROM'un CRC32'sini (içeriğin parmak izi) hesaplar ve DAT dosyasıyla (başlık ve CRC32 listesi) karşılaştırır. Yalnızca eşleşen dosyalar, şu anki adları ne olursa olsun, DAT'taki doğru adla yeniden adlandırılır.

                     > Yeniden adlandırmadan önce listeyi her zaman kontrol edersiniz; "Geri al" da sonradan tüm işlemi geri alır.

                     # Hazırlık
                     ## DAT dosyası edinme
                     Her sistem için OfflineList biçiminde (XML) bir DAT kullanın. Eski Shift-JIS DAT'ları da desteklenir.

                     ## Sistemi ayarlama
                     Soldan sistemi seçin ve "Sistem ayarları"nda şunları ayarlayın.

                     | Öğe | Açıklama |
                     | DAT dosyası | DAT dosyası |
                     | ROM klasörleri | ROM'ların bulunduğu klasörler (`;` ile ayırın) |
                     | Uzantılar | Okunacak uzantılar (ör. `.nes;.zip`) |
                     | Başlık işleme | iNES/FDS başlıklarının CRC32'ye dahil edilip edilmeyeceği (genellikle "Otomatik") |

                     Okuma ve karşılaştırma otomatik başlar. İkinci seferden itibaren değişmeyen dosyalar atlandığı için hızlıdır.

                     # "Yeniden adlandır" sekmesi
                     Tabloyu görmek için üstteki "Yeniden adlandır" sekmesine geçin.

                     | Sütun | Açıklama |
                     | ✓ | Yeniden adlandırılıp adlandırılmayacağı (yalnızca "Adlandırılacak" satırları seçilebilir) |
                     | Durum | Karşılaştırma sonucu (aşağıya bakın) |
                     | Geçerli dosya adı | Şimdiki ad |
                     | → DAT'taki ad | Yeniden adlandırma sonrası ad |
                     | CRC32 / boyut / biçim | ROM bilgisi |

                     ## Durumlar
                     | Durum | Anlamı | Yeniden adlandırılır |
                     | Doğru | CRC32 eşleşiyor, ad zaten doğru | Gerekmez |
                     | Adlandırılacak | CRC32 eşleşiyor ama ad farklı | Evet |
                     | Yinelenen | Aynı başlık için zaten bir dosya var | Hayır |
                     | DAT'ta yok | Bu CRC32 DAT'ta yok | Hayır |
                     | Eksik | DAT'ta var ama dosya sizde yok | ― |

                     # Adım adım yeniden adlandırma
                     - "Yeniden adlandır" sekmesinde "Adlandırılacak" satırlarını kontrol edin (başta hepsi işaretlidir)
                     - Yeniden adlandırmak istemediklerinizin işaretini kaldırın. Başlıktaki kutu hepsini değiştirir
                     - Sağda seçili satırın "Önce" ve "Sonra" hâli görünür
                     - Alttaki "Yeniden adlandır"a basın ve "Evet" ile onaylayın
                     - Sayı gösterilir ve liste kendiliğinden yenilenir

                     > Yalnızca CRC32'si DAT ile eşleşen dosyalar değiştirilir. Yeni addaki dosya zaten varsa o dosya atlanır.

                     ## ZIP içindeki ROM adları
                     "Ayarlar" → "ZIP içindeki ROM'u da yeniden adlandır" açıksa, her ZIP'in içindeki ROM da ZIP ile birlikte yeniden adlandırılır.

                     ## Windows'un izin vermediği karakterler
                     `\` `/` `:` `*` `?` `"` `<` `>` `|` tam genişlikli karşılıklarıyla değiştirilir.

                     # Geri alma
                     "Yeniden adlandır" sekmesinin altındaki "Geri al", son işlemi tümüyle geri alır. Bir öncekini geri almak için yeniden basın (son 50 işleme kadar).

                     > "Geri al" sistemden bağımsız olarak her zaman en yeni işlemi geri alır. Onay penceresi tarihini ve dosya sayısını gösterir.

                     # Kullanışlı özellikler
                     | Özellik | Nasıl kullanılır |
                     | Sahip olunan / Tümü / Eksik | Listeyi filtreler. "Eksik", henüz sahip olmadığınız oyunları gösterir |
                     | Arama | Başlığa veya dosya adına göre filtrelemek için arama kutusuna yazın |
                     | Yeniden karşılaştır | ROM ekledikten veya kaldırdıktan sonra kullanın |
                     | Uzantıları gizle | "Ayarlar" → "Oyun listesinde dosya uzantılarını (.zip vb.) gizle" |
                     | Alt klasörleri oku | "Ayarlar" → "Alt klasörleri de oku" |
                     | Yalnızca DAT adlarını göster | Dosya adını değiştirmenin emülatörleri bozduğu atari salonu oyunları için. "Sistem ayarları"nda açarak dosya adlarını koruyup listede DAT adlarını gösterin |

                     # Sorun giderme
                     | Sorun | Kontrol edilecekler |
                     | Hiçbiri eşleşmiyor | DAT'ın doğru sisteme ait olduğunu kontrol edin. "Başlık işleme"yi "Başlıkla" veya "Başlıksız" yapmak yardımcı olabilir |
                     | "DAT dosyası okunamadı" | OfflineList DAT'ı (XML) olduğundan emin olun |
                     | "Yinelenen" | Aynı başlıktan iki veya daha fazla ROM'unuz var. Birini başka bir klasöre taşıyın |
                     | "(zaten var)" ile atlandı | Yeni addaki dosya zaten var. Hangisini tutacağınıza karar verip elle düzenleyin |
                     | ZIP içindeki ad değişmedi | ZIP'in kendi adı zaten doğruysa içteki ad değiştirilmez |
                     """,
        "id"      => """
                     # Cara kerja penggantian nama
                     Aplikasi menghitung CRC32 (sidik jari isi file) setiap ROM dan membandingkannya dengan file DAT (daftar judul dan CRC32). Hanya file yang cocok yang diganti namanya menjadi nama yang benar dari DAT, apa pun namanya sekarang.

                     > Anda selalu memeriksa daftar sebelum mengganti nama, dan "Batalkan" mengembalikan seluruh proses setelahnya.

                     # Persiapan
                     ## Mendapatkan file DAT
                     Gunakan DAT berformat OfflineList (XML) untuk setiap sistem. DAT lama berkode Shift-JIS juga didukung.

                     ## Mengatur sistem
                     Pilih sistem di kiri lalu atur hal berikut di "Pengaturan sistem".

                     | Item | Keterangan |
                     | File DAT | File DAT |
                     | Folder ROM | Folder berisi ROM (pisahkan dengan `;`) |
                     | Ekstensi | Ekstensi yang dibaca (mis. `.nes;.zip`) |
                     | Penanganan header | Apakah header iNES/FDS ikut dihitung di CRC32 (biasanya "Otomatis") |

                     Pembacaan dan perbandingan dimulai otomatis. Mulai kali kedua, file yang tidak berubah dilewati sehingga cepat.

                     # Tab "Ganti nama"
                     Beralih ke tab "Ganti nama" di atas untuk melihat tabel.

                     | Kolom | Keterangan |
                     | ✓ | Apakah diganti namanya (hanya baris "Perlu diganti" yang bisa dicentang) |
                     | Status | Hasil perbandingan (lihat di bawah) |
                     | Nama file saat ini | Nama sekarang |
                     | → Nama di DAT | Nama setelah diganti |
                     | CRC32 / ukuran / format | Informasi ROM |

                     ## Status
                     | Status | Arti | Diganti namanya |
                     | Cocok | CRC32 cocok dan nama sudah benar | Tidak perlu |
                     | Perlu diganti | CRC32 cocok tetapi namanya berbeda | Ya |
                     | Duplikat | Sudah ada file untuk judul yang sama | Tidak |
                     | Tidak ada di DAT | CRC32 tidak ada di DAT | Tidak |
                     | Belum punya | Ada di DAT, tetapi Anda tidak punya filenya | ― |

                     # Mengganti nama langkah demi langkah
                     - Di tab "Ganti nama", periksa baris "Perlu diganti" (awalnya semua dicentang)
                     - Hapus centang pada yang tidak ingin diganti. Kotak di judul kolom mengubah semuanya
                     - Di kanan tampil "Sebelum" dan "Sesudah" untuk baris yang dipilih
                     - Tekan "Ganti nama" di bawah lalu konfirmasi dengan "Ya"
                     - Jumlahnya ditampilkan dan daftar diperbarui sendiri

                     > Hanya file yang CRC32-nya cocok dengan DAT yang diubah. File dilewati jika file dengan nama baru sudah ada.

                     ## Nama ROM di dalam ZIP
                     Jika "Pengaturan" → "Ganti juga nama ROM di dalam file ZIP" aktif, ROM di dalam setiap ZIP diganti namanya bersama ZIP-nya.

                     ## Karakter yang tidak diizinkan Windows
                     `\` `/` `:` `*` `?` `"` `<` `>` `|` diganti dengan karakter lebar penuh.

                     # Batalkan
                     "Batalkan" di bawah tab "Ganti nama" mengembalikan seluruh proses terakhir. Tekan lagi untuk mengembalikan proses sebelumnya (hingga 50 terakhir).

                     > "Batalkan" selalu mengembalikan proses terbaru, apa pun sistemnya. Konfirmasi menampilkan tanggal dan jumlah filenya.

                     # Fitur praktis
                     | Fitur | Cara pakai |
                     | Dimiliki / Semua / Belum punya | Menyaring daftar. "Belum punya" menampilkan game yang belum Anda miliki |
                     | Cari | Ketik di kotak pencarian untuk menyaring berdasarkan judul atau nama file |
                     | Bandingkan ulang | Gunakan setelah menambah atau menghapus ROM |
                     | Sembunyikan ekstensi | "Pengaturan" → "Sembunyikan ekstensi file (.zip dll.) di daftar judul" |
                     | Baca subfolder | "Pengaturan" → "Baca juga subfolder" |
                     | Hanya tampilkan nama DAT | Untuk arkade, yang emulatornya tidak jalan jika nama file diubah. Aktifkan di "Pengaturan sistem" untuk mempertahankan nama file dan menampilkan nama DAT di daftar |

                     # Pemecahan masalah
                     | Masalah | Yang perlu diperiksa |
                     | Tidak ada yang cocok | Pastikan DAT untuk sistem yang benar. Mengubah "Penanganan header" ke "Dengan header" atau "Tanpa header" bisa membantu |
                     | "File DAT tidak dapat dibaca" | Pastikan itu DAT OfflineList (XML) |
                     | "Duplikat" | Anda punya dua ROM atau lebih untuk judul yang sama. Pindahkan salah satunya ke folder lain |
                     | Dilewati dengan "(sudah ada)" | File dengan nama baru sudah ada. Tentukan mana yang disimpan lalu rapikan secara manual |
                     | Nama di dalam ZIP tidak berubah | Jika nama ZIP-nya sudah benar, nama di dalamnya dibiarkan |
                     """,
        "vi"      => """
                     # Cách đổi tên hoạt động
                     Ứng dụng tính CRC32 (dấu vân tay nội dung) của từng ROM rồi so với tệp DAT (danh sách tên game và CRC32). Chỉ những tệp khớp mới được đổi sang tên đúng trong DAT, bất kể tên hiện tại là gì.

                     > Bạn luôn kiểm tra danh sách trước khi đổi tên, và "Hoàn tác" khôi phục toàn bộ lần chạy sau đó.

                     # Chuẩn bị
                     ## Lấy tệp DAT
                     Hãy dùng DAT định dạng OfflineList (XML) cho từng hệ máy. DAT cũ mã Shift-JIS cũng được hỗ trợ.

                     ## Cài đặt hệ máy
                     Chọn hệ máy bên trái và đặt các mục sau trong "Cài đặt hệ máy".

                     | Mục | Mô tả |
                     | Tệp DAT | Tệp DAT |
                     | Thư mục ROM | Thư mục chứa ROM (cách nhau bằng `;`) |
                     | Phần mở rộng | Phần mở rộng sẽ đọc (ví dụ `.nes;.zip`) |
                     | Xử lý header | Có tính header iNES/FDS vào CRC32 hay không (thường để "Tự động") |

                     Việc đọc và so khớp bắt đầu tự động. Từ lần thứ hai, các tệp không thay đổi được bỏ qua nên rất nhanh.

                     # Thẻ "Đổi tên"
                     Chuyển sang thẻ "Đổi tên" ở trên để xem bảng.

                     | Cột | Mô tả |
                     | ✓ | Có đổi tên hay không (chỉ chọn được các dòng "Cần đổi tên") |
                     | Trạng thái | Kết quả so khớp (xem bên dưới) |
                     | Tên tệp hiện tại | Tên hiện giờ |
                     | → Tên trong DAT | Tên sau khi đổi |
                     | CRC32 / dung lượng / định dạng | Thông tin ROM |

                     ## Trạng thái
                     | Trạng thái | Ý nghĩa | Đổi tên |
                     | Khớp | CRC32 khớp và tên đã đúng | Không cần |
                     | Cần đổi tên | CRC32 khớp nhưng tên khác | Có |
                     | Trùng lặp | Đã có tệp cho cùng tên game | Không |
                     | Không có trong DAT | CRC32 không có trong DAT | Không |
                     | Còn thiếu | Có trong DAT nhưng bạn chưa có tệp | ― |

                     # Đổi tên từng bước
                     - Ở thẻ "Đổi tên", kiểm tra các dòng "Cần đổi tên" (ban đầu đều được chọn)
                     - Bỏ chọn những dòng không muốn đổi. Ô ở tiêu đề cột chọn/bỏ tất cả
                     - Bên phải hiện "Trước" và "Sau" của dòng đang chọn
                     - Bấm "Đổi tên" ở dưới và xác nhận bằng "Có"
                     - Số lượng được hiển thị và danh sách tự cập nhật

                     > Chỉ những tệp có CRC32 khớp với DAT mới bị thay đổi. Tệp sẽ bị bỏ qua nếu đã có tệp mang tên mới.

                     ## Tên ROM trong tệp ZIP
                     Khi bật "Cài đặt" → "Đổi tên cả ROM bên trong tệp ZIP", ROM trong mỗi ZIP sẽ được đổi tên cùng với ZIP.

                     ## Ký tự Windows không cho phép
                     `\` `/` `:` `*` `?` `"` `<` `>` `|` được thay bằng ký tự toàn chiều rộng tương ứng.

                     # Hoàn tác
                     "Hoàn tác" ở cuối thẻ "Đổi tên" khôi phục toàn bộ lần chạy gần nhất. Bấm lần nữa để khôi phục lần trước đó (tối đa 50 lần gần nhất).

                     > "Hoàn tác" luôn khôi phục lần chạy mới nhất, bất kể hệ máy. Hộp xác nhận hiển thị ngày và số tệp.

                     # Tính năng tiện ích
                     | Tính năng | Cách dùng |
                     | Đã có / Tất cả / Còn thiếu | Lọc danh sách. "Còn thiếu" hiển thị game bạn chưa có |
                     | Tìm kiếm | Gõ vào ô tìm kiếm để lọc theo tên game hoặc tên tệp |
                     | So khớp lại | Dùng sau khi thêm hoặc xóa ROM |
                     | Ẩn phần mở rộng | "Cài đặt" → "Ẩn phần mở rộng tệp (.zip…) trong danh sách game" |
                     | Đọc thư mục con | "Cài đặt" → "Đọc cả thư mục con" |
                     | Chỉ hiển thị tên DAT | Dành cho arcade, nơi đổi tên tệp làm trình giả lập không chạy được. Bật trong "Cài đặt hệ máy" để giữ tên tệp và hiển thị tên DAT trong danh sách |

                     # Khắc phục sự cố
                     | Vấn đề | Cần kiểm tra |
                     | Không có gì khớp | Kiểm tra DAT có đúng hệ máy không. Đổi "Xử lý header" sang "Có header" hoặc "Không có header" có thể giúp ích |
                     | "Không đọc được tệp DAT" | Hãy chắc đó là DAT OfflineList (XML) |
                     | "Trùng lặp" | Bạn có từ hai ROM trở lên của cùng một game. Hãy chuyển một tệp sang thư mục khác |
                     | Bị bỏ qua kèm "(đã tồn tại)" | Đã có tệp mang tên mới. Hãy quyết định giữ tệp nào rồi sắp xếp thủ công |
                     | Tên bên trong ZIP không đổi | Nếu tên của chính ZIP đã đúng, tên bên trong được giữ nguyên |
                     """,
        "th"      => """
                     # การเปลี่ยนชื่อทำงานอย่างไร
                     แอปจะคำนวณ CRC32 (ลายนิ้วมือของเนื้อหา) ของ ROM แต่ละไฟล์ แล้วเทียบกับไฟล์ DAT (รายชื่อเกมและ CRC32) เฉพาะไฟล์ที่ตรงกันเท่านั้นที่จะถูกเปลี่ยนเป็นชื่อที่ถูกต้องใน DAT ไม่ว่าชื่อปัจจุบันจะเป็นอะไร

                     > คุณจะได้ตรวจรายการก่อนเปลี่ยนชื่อเสมอ และ "เลิกทำ" จะย้อนกลับทั้งครั้งได้ภายหลัง

                     # การเตรียม
                     ## หาไฟล์ DAT
                     ใช้ DAT รูปแบบ OfflineList (XML) สำหรับแต่ละเครื่อง รองรับ DAT แบบเก่าที่เป็น Shift-JIS ด้วย

                     ## ตั้งค่าเครื่อง
                     เลือกเครื่องทางซ้าย แล้วตั้งค่าต่อไปนี้ใน "ตั้งค่าเครื่อง"

                     | รายการ | คำอธิบาย |
                     | ไฟล์ DAT | ไฟล์ DAT |
                     | โฟลเดอร์ ROM | โฟลเดอร์ที่เก็บ ROM (คั่นด้วย `;`) |
                     | นามสกุลไฟล์ | นามสกุลที่จะอ่าน (เช่น `.nes;.zip`) |
                     | การจัดการส่วนหัว | จะรวมส่วนหัว iNES/FDS ใน CRC32 หรือไม่ (ปกติใช้ "อัตโนมัติ") |

                     การอ่านและเทียบจะเริ่มเองอัตโนมัติ ตั้งแต่ครั้งที่สองเป็นต้นไป ไฟล์ที่ไม่เปลี่ยนจะถูกข้าม จึงเร็ว

                     # แท็บ "เปลี่ยนชื่อ"
                     สลับไปที่แท็บ "เปลี่ยนชื่อ" ด้านบนเพื่อดูตาราง

                     | คอลัมน์ | คำอธิบาย |
                     | ✓ | จะเปลี่ยนชื่อหรือไม่ (เลือกได้เฉพาะแถว "ต้องเปลี่ยนชื่อ") |
                     | สถานะ | ผลการเทียบ (ดูด้านล่าง) |
                     | ชื่อไฟล์ปัจจุบัน | ชื่อตอนนี้ |
                     | → ชื่อใน DAT | ชื่อหลังเปลี่ยน |
                     | CRC32 / ขนาด / รูปแบบ | ข้อมูล ROM |

                     ## สถานะ
                     | สถานะ | ความหมาย | เปลี่ยนชื่อ |
                     | ถูกต้อง | CRC32 ตรงกันและชื่อถูกต้องแล้ว | ไม่ต้อง |
                     | ต้องเปลี่ยนชื่อ | CRC32 ตรงกันแต่ชื่อต่างกัน | ใช่ |
                     | ซ้ำ | มีไฟล์ของเกมเดียวกันอยู่แล้ว | ไม่ |
                     | ไม่มีใน DAT | ไม่มี CRC32 นี้ใน DAT | ไม่ |
                     | ยังไม่มี | มีใน DAT แต่คุณไม่มีไฟล์ | ― |

                     # เปลี่ยนชื่อทีละขั้นตอน
                     - ในแท็บ "เปลี่ยนชื่อ" ให้ตรวจแถว "ต้องเปลี่ยนชื่อ" (ตอนแรกถูกเลือกไว้ทั้งหมด)
                     - เอาเครื่องหมายออกจากแถวที่ไม่ต้องการเปลี่ยน กล่องที่หัวคอลัมน์ใช้สลับทั้งหมดได้
                     - ทางขวาจะแสดง "ก่อน" และ "หลัง" ของแถวที่เลือก
                     - กด "เปลี่ยนชื่อ" ด้านล่าง แล้วยืนยันด้วย "ใช่"
                     - จำนวนจะแสดงขึ้นมา และรายการจะอัปเดตเอง

                     > จะเปลี่ยนเฉพาะไฟล์ที่ CRC32 ตรงกับ DAT ถ้ามีไฟล์ชื่อใหม่อยู่แล้ว ไฟล์นั้นจะถูกข้าม

                     ## ชื่อ ROM ในไฟล์ ZIP
                     ถ้าเปิด "การตั้งค่า" → "เปลี่ยนชื่อ ROM ในไฟล์ ZIP ด้วย" ROM ใน ZIP แต่ละไฟล์จะถูกเปลี่ยนชื่อไปพร้อมกับ ZIP

                     ## ตัวอักษรที่ Windows ไม่อนุญาต
                     `\` `/` `:` `*` `?` `"` `<` `>` `|` จะถูกแทนด้วยตัวอักษรเต็มความกว้าง

                     # เลิกทำ
                     "เลิกทำ" ที่ด้านล่างของแท็บ "เปลี่ยนชื่อ" จะย้อนกลับการทำครั้งล่าสุดทั้งหมด กดอีกครั้งเพื่อย้อนครั้งก่อนหน้า (ได้ถึง 50 ครั้งล่าสุด)

                     > "เลิกทำ" จะย้อนการทำครั้งล่าสุดเสมอ ไม่ว่าเป็นเครื่องใด หน้าต่างยืนยันจะแสดงวันที่และจำนวนไฟล์

                     # ฟีเจอร์ที่มีประโยชน์
                     | ฟีเจอร์ | วิธีใช้ |
                     | มีแล้ว / ทั้งหมด / ยังไม่มี | กรองรายการ "ยังไม่มี" จะแสดงเกมที่คุณยังไม่มี |
                     | ค้นหา | พิมพ์ในช่องค้นหาเพื่อกรองตามชื่อเกมหรือชื่อไฟล์ |
                     | เทียบใหม่ | ใช้หลังเพิ่มหรือลบ ROM |
                     | ซ่อนนามสกุลไฟล์ | "การตั้งค่า" → "ซ่อนนามสกุลไฟล์ (.zip ฯลฯ) ในรายชื่อเกม" |
                     | อ่านโฟลเดอร์ย่อย | "การตั้งค่า" → "อ่านโฟลเดอร์ย่อยด้วย" |
                     | แสดงเฉพาะชื่อใน DAT | สำหรับอาร์เคดที่ถ้าเปลี่ยนชื่อไฟล์แล้วอีมูเลเตอร์จะใช้ไม่ได้ เปิดใน "ตั้งค่าเครื่อง" เพื่อคงชื่อไฟล์ไว้และแสดงชื่อใน DAT ในรายการ |

                     # การแก้ปัญหา
                     | ปัญหา | สิ่งที่ควรตรวจสอบ |
                     | ไม่มีอะไรตรงกันเลย | ตรวจว่า DAT ตรงกับเครื่องหรือไม่ การเปลี่ยน "การจัดการส่วนหัว" เป็น "รวมส่วนหัว" หรือ "ไม่รวมส่วนหัว" อาจช่วยได้ |
                     | "อ่านไฟล์ DAT ไม่ได้" | ตรวจว่าเป็น DAT ของ OfflineList (XML) |
                     | "ซ้ำ" | คุณมี ROM ของเกมเดียวกันสองไฟล์ขึ้นไป ย้ายไฟล์หนึ่งไปโฟลเดอร์อื่น |
                     | ถูกข้ามพร้อม "(มีอยู่แล้ว)" | มีไฟล์ชื่อใหม่อยู่แล้ว ตัดสินใจว่าจะเก็บไฟล์ไหน แล้วจัดการเอง |
                     | ชื่อใน ZIP ไม่เปลี่ยน | ถ้าชื่อของ ZIP ถูกต้องอยู่แล้ว ชื่อภายในจะไม่ถูกเปลี่ยน |
                     """,
        _        => RenameEn,
    };
}
